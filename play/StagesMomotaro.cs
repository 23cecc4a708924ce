/*
 * Scene table: the stages of the first story (Momotaro, stages 1–8).
 */
using System.Linq;
using UnityEngine;

namespace Play
{
    public static partial class Scenes
    {
        static partial void Momotaro()
        {
            Stage(1, "obj_kumo2 obj_Ikarisaru obj_BigMomo",
                new Obj("itemTargetKumo"),
                new Obj("howToPanel", null, false, null, typeof(HowToManager)));
            Stage(2, "obj_tudura_up obj_tudura_down obj_monpe1 obj_uwagi1 obj_oke_water obj_monpe2 obj_uwagi2 obj_momoba taparea_osiire_open",
                new Obj("obj_mizugame"), new Obj("obj_fire"), new Obj("item_drop_area1"));
            Stage(3, "obj_momo_small obj_momo_big");
            Stage(4, "obj_tudura_up obj_tudura_down taparea_osiire_open obj_momotaro",
                new Obj("anim1", null, false, null, typeof(SpriteAnimation))).Frames(3, 0.2f);
            Stage(5, "obj_tudura_up obj_tudura_down taparea_osiire_open obj_kama_open obj_suribati_set obj_suribou_set",
                new Obj("target_suribati"));
            Stage(6, "obj_saruL_after obj_saruR_after obj_saru_set obj_inu_set obj_hebi obj_ana obj_hone obj_eda_hori",
                new Obj("obj_saru_R"), new Obj("obj_inu2"), new Obj("obj_kirikabu"),
                new Obj("anim2", null, false, null, typeof(SpriteAnimation))).Frames(3, 0.2f);
            Stage(7, "obj_oni_namake_sleep obj_oni_namake_tapped", new Obj("obj_taimatu"), new Obj("obj_dekainabe"));

            // Ten flowing things, cloned from the prefab (kept off-stage under a hidden holder, as a
            // prefab asset is), dropped onto the left or right bank; each bank has seven places.
            var banks = Enumerable.Range(0, 14).Select(i => new Obj((i < 7 ? "listObjLeft" : "listObjRight") + i % 7, null, false, null, typeof(PutObjAction)));
            var images = (ImageData)Resources.Placeholder(typeof(ImageData), "_imageData");
            foreach (var name in Const.TypeIdToImage.Values.Concat(Const.TypeIdToGroundImage.Values).Append("m94_tanuki"))
                images.ListObjectSprite.Add((Sprite)Resources.Placeholder(typeof(Sprite), name));
            Stage(8, "imgKemuri", banks.Concat(new[] { new Obj("drop_area_left"), new Obj("drop_area_right"), new Obj("prefabs", null, false),
                new Obj("prefObjFlow", "flow", true, "prefabs", typeof(PutObjAction), typeof(ItemUseCheck)) }).ToArray())
                .Sizes("listObjLeft=7 listObjRight=7").Values["Stage8Action._imageData"] = images;
        }
    }
}
