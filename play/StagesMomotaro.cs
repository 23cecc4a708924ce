/*
 * Scene table: the stages of the first story (Momotaro, stages 1–8).
 */
using System.Linq;

namespace Play
{
    public static partial class Scenes
    {
        static partial void Momotaro()
        {
            // Stage 1 adds its own howToPanel, hidden at start, running HowToManager.
            Stage(1, "obj_kumo2 obj_Ikarisaru obj_BigMomo",
                new Obj("itemTargetKumo"),
                new Obj("howToPanel", null, false, null, typeof(HowToManager)));
            // The jar, fire and drop area are the stage's own objects; the clothes, baskets and
            // closet tap area start hidden.
            Stage(2, "obj_tudura_up obj_tudura_down obj_monpe1 obj_uwagi1 obj_oke_water obj_monpe2 obj_uwagi2 obj_momoba taparea_osiire_open",
                new Obj("obj_mizugame"), new Obj("obj_fire"), new Obj("item_drop_area1"))
                .Images("c02_momoba2", "m15_osiire1", "m16_osiire2", "m17_tudura1", "m18_tudura2", "m26_irorifire1");
            // No own objects; only hidden peaches and the images.
            Stage(3, "obj_momo_small obj_momo_big").Images("c04_momoba4", "c05_momoba5", "m29-1_suimon1", "m29-2_suimon2");
            // anim1 starts hidden; three frames of 0.2 s each.
            Stage(4, "obj_tudura_up obj_tudura_down taparea_osiire_open obj_momotaro",
                new Obj("anim1", null, false, null, typeof(SpriteAnimation))).Frames(3, 0.2f)
                .Images("c01_momoba1", "c06_momoba6", "c07_momoba7", "c09_momooji2", "m15_osiire1", "m16_osiire2", "m17_tudura1", "m18_tudura2", "m34-2_bigmomo3");
            // target_suribati is the drop target; the mortar and pestle sets start hidden.
            Stage(5, "obj_tudura_up obj_tudura_down taparea_osiire_open obj_kama_open obj_suribati_set obj_suribou_set",
                new Obj("target_suribati"))
                .Images("c13_momotaro3", "m15_osiire1", "m16_osiire2", "m17_tudura1", "m18_tudura2", "m53_suribati2", "m60-2recipe2");
            // The monkey, dog and stump are own objects; anim2 starts hidden with three 0.2 s
            // frames.
            Stage(6, "obj_saruL_after obj_saruR_after obj_saru_set obj_inu_set obj_hebi obj_ana obj_hone obj_eda_hori",
                new Obj("obj_saru_R"), new Obj("obj_inu2"), new Obj("obj_kirikabu"),
                new Obj("anim2", null, false, null, typeof(SpriteAnimation))).Frames(3, 0.2f).Images("m68_inu1", "m70_inu3");
            // Two own objects; the sleeping and tapped demon start hidden, and the images cover
            // several demon characters.
            Stage(7, "obj_oni_namake_sleep obj_oni_namake_tapped", new Obj("obj_taimatu"), new Obj("obj_dekainabe"))
                .Images("c15_oniboss2", "c16_oniboss3", "c18_onimonban2", "c19_onimonban3", "c21_onikonbou2", "c22_onikonbou3",
                        "c24_onicock2", "c25_onicock3", "c28_oninamake3", "m78-2_dekainabe2", "m79_dekainabe3");

            // Ten flowing things, cloned from the prefab (kept off-stage under a hidden holder, as a
            // prefab asset is), dropped onto the left or right bank; each bank has seven places, whose
            // things can be dragged across to the other bank.
            var banks = Enumerable.Range(0, 14).Select(i => new Obj((i < 7 ? "listObjLeft" : "listObjRight") + i % 7, "flow", false, null, typeof(PutObjAction), typeof(ItemUseCheck)));
            // Banks are named by i % 7: i = 9 gives "listObjRight2", and all fourteen start hidden
            // with tag "flow". Sizes makes listObjLeft and listObjRight seven long, and Make fills
            // entry 2 of listObjRight from the object "listObjRight2", so each field entry is a
            // bank object. The pictures are every value of both TypeId tables plus the raccoon
            // dog.
            Stage(8, "imgKemuri", banks.Concat(new[] { new Obj("drop_area_left"), new Obj("drop_area_right"), new Obj("prefabs", null, false),
                new Obj("prefObjFlow", "flow", true, "prefabs", typeof(PutObjAction), typeof(ItemUseCheck)) }).ToArray())
                .Sizes("listObjLeft=7 listObjRight=7")
                .Images(Const.TypeIdToImage.Values.Concat(Const.TypeIdToGroundImage.Values).Append("m94_tanuki").ToArray());
        }
    }
}
