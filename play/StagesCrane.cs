/*
 * Scene table: the stages of the second story (the crane, stages 9–16).
 */
namespace Play
{
    public static partial class Scenes
    {
        static partial void Crane()
        {
            // The name string lists objects hidden at start, placeholders made for fields
            // included; obj_a03 is both created and hidden. Frames(4, 0.7f) gives four frames of
            // 0.7 s and a clip of length 4.
            Stage(9, "obj_kanaduti obj_kuma obj_turu_frozen obj_oni obj_a03",
                new Obj("obj_yukimori11"), new Obj("obj_yukimori12"), new Obj("obj_yukimori21"),
                new Obj("obj_yukimori22"), new Obj("obj_turu"),
                new Obj("obj_a03", null, true, null, typeof(SpriteAnimation))).Frames(4, 0.7f).Images("m100-2_yukidaruma2");
            // The "c…" names go to the character sprites and the "m…" name to the object sprites.
            Stage(10, "obj_suribati_set obj_suribou_set obj_a04",
                new Obj("putarea"),
                new Obj("obj_a04", null, true, null, typeof(SpriteAnimation))).Frames(4, 0.7f)
                .Images("c31_turu3", "c32_turu4", "m52_2suribati1_2");
            // Kept in a variable so Fade, Images and a link can follow in a second statement.
            var s11 = Stage(11, "obj_hon_set obj_witch_ok obj_witch_ng obj_kirakira gameOverlap",
                new Obj("obj_hosi32"), new Obj("hon_set_area"),
                new Obj("DrinkManager", null, true, null, typeof(DrinkManager)));
            // drinkPanel's CanvasGroup starts at alpha 0; DrinkManager.gameOverManager is linked
            // to the object Manager, so the field gets the GameOverManager that Manager carries.
            s11.Fade("drinkPanel").Images("c33_turu5", "c46_musume1", "c50_witch2", "m113-2_hon4")
                .Links["DrinkManager.gameOverManager"] = "Manager";
            // Three arrow sets and their musume, all hidden, dropped onto three named targets.
            Stage(12, "obj_yajirusi_set1 obj_yajirusi_set2 obj_yajirusi_set3 obj_musume1 obj_musume2 obj_musume3 obj_ijiwaruji obj_turuji",
                new Obj("target_yajirusi_set1"), new Obj("target_yajirusi_set2"), new Obj("target_yajirusi_set3"))
                .Images("m122 _hikido2", "m123_hikido3");
            Stage(13, "obj_kanaduti obj_ana obj_neji", new Obj("target_kanaduti"))
                .Images("c34_turu6", "m124-2_hataoriki1", "m125_hataoriki2", "m17_tudura1", "m18_tudura2");
            // No hidden objects or own objects; only the character images.
            Stage(14).Images("c41_turuji5", "c54_tono2", "c55_tono3", "c56_tono4");
            Stage(15, "obj_hisyaku obj_rousoku", new Obj("obj_mizugame"), new Obj("area_splash"))
                .Images("c42_turuji5", "c45_turuba3", "m132_syouji2", "m133_syouji3", "m134_syouji4", "m136_rousoku2", "m138_hibati2",
                        "m17_tudura1", "m18_tudura2");
            // Same snow-pile and frame setup as stage 9, with fewer piles.
            Stage(16, "obj_tubasa_machine obj_tubasa_wood obj_farmar obj_ishi obj_a05",
                new Obj("obj_yukimori11"), new Obj("obj_yukimori12"), new Obj("obj_yukimori21"),
                new Obj("obj_a05", null, true, null, typeof(SpriteAnimation))).Frames(4, 0.7f).Images("c36_turu8", "m100-2_yukidaruma2");
        }
    }
}
