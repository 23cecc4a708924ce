/*
 * Scene table: the stages of the first story (Momotaro, stages 1–8).
 */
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
            Stage(4, "obj_tudura_up obj_tudura_down taparea_osiire_open anim1 obj_momotaro",
                new Obj("anim1", null, true, null, typeof(SpriteAnimation))).Sizes("clip=3")
                .Values["SpriteAnimation.intervals"] = new[] { 0.2f, 0.2f, 0.2f };
            Stage(5, "obj_tudura_up obj_tudura_down taparea_osiire_open obj_kama_open obj_suribati_set obj_suribou_set",
                new Obj("target_suribati"));
            Stage(6, "obj_saruL_after obj_saruR_after obj_saru_set obj_inu_set anim2 obj_hebi obj_ana obj_hone obj_eda_hori",
                new Obj("obj_saru_R"), new Obj("obj_inu2"), new Obj("obj_kirikabu"),
                new Obj("anim2", null, true, null, typeof(SpriteAnimation))).Sizes("clip=3")
                .Values["SpriteAnimation.intervals"] = new[] { 0.2f, 0.2f, 0.2f };
            Stage(7, "obj_oni_namake_sleep obj_oni_namake_tapped", new Obj("obj_taimatu"), new Obj("obj_dekainabe"));
        }
    }
}
