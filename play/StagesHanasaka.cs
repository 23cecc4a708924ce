/*
 * Scene table: the stages of the third story (Hanasaka, stages 17–19 and 22–24) and the special
 * stage 25.
 */
using System.Linq;

namespace Play
{
    public static partial class Scenes
    {
        static partial void Hanasaka()
        {
            // The water jar is the stage's own object; the ladles and the snakes start hidden.
            Stage(17, "obj_hisyaku obj_hisyaku2 obj_hebi0 obj_hebi",
                new Obj("obj_mizugame")).Images("c62_poti2", "m17_tudura1", "m18_tudura2", "m70_inu3");
            // Three drop targets are the stage's own objects; every listed item starts hidden.
            Stage(18, "obj_kemuri obj_ooban obj_ijiwaru obj_daikon_set_kame obj_koban obj_daikon_set_engawa obj_momotaro obj_hougyoku obj_kuwa_set obj_ana obj_kuwa_set2",
                new Obj("target_daikon_set"), new Obj("target_daikon_set_engawa"), new Obj("target_ana"))
                .Images("m147_kame1", "m148_kame2", "m153-2_hatakeana2", "m17_tudura1", "m18_tudura2");
            // Three frames of 0.3 s; the link sends SpriteAnimation.animTargetImage to anim6, so
            // the animation draws on its own object and not on a placeholder named after the
            // field.
            Stage(19, "obj_ijiwaru obj_hon_set obj_okama obj_senkou obj_senkou_set obj_witch obj_witch_set obj_kirakira anim6",
                new Obj("anim6", null, true, null, typeof(SpriteAnimation)),
                new Obj("setarea_hon"), new Obj("setarea_senkou"), new Obj("setarea_witch")).Frames(3, 0.3f).Images("m113-2_hon4")
                .Links["SpriteAnimation.animTargetImage"] = "anim6";
            // obj_poti is faded, and Build looks it up directly, so it must exist by then as an
            // object or as a placeholder made for a field; the animation link works as in stage
            // 19.
            Stage(22, "obj_anim8 obj_hanasaka_set obj_farmar obj_isi obj_kine_set obj_zaru",
                new Obj("obj_anim8", null, true, null, typeof(SpriteAnimation)),
                new Obj("setarea_kine"), new Obj("obj_hai"), new Obj("setarea_hanasaka")).Frames(3, 0.3f).Fade("obj_poti")
                .Links["SpriteAnimation.animTargetImage"] = "obj_anim8";
            // Three set areas are the stage's own objects; the scissors, paper and brush sets
            // start hidden.
            Stage(23, "obj_ijiwaru obj_ninja_set obj_tegami_ninja obj_kemuri obj_tono_set obj_hebi obj_hasami1 obj_hasami2 obj_hasami3 obj_hasami4 obj_cutarea obj_kami_set obj_fude_set",
                new Obj("target_hasami"), new Obj("setarea_ninja"), new Obj("setarea_tono")).Images("c58_tono6");
            // Pictures are every value of Const.IjiwaruImageDic plus three more; each name's first
            // letter picks its list, so "c60_ijiwaruji2" is a character and "m181_rou2" an object.
            Stage(24, "obj_nawa obj_ijiwaru_prison obj_hebi1 obj_hebi2 obj_kagi obj_kemuri obj_poti_set",
                new Obj("obj_ori"), new Obj("setarea_poti")).Fade("obj_poti")
                .Images(Const.IjiwaruImageDic.Values.Append("c60_ijiwaruji2").Append("m181_rou2").Append("m94_tanuki").ToArray());
            // Stage 25 holds its own clear panel, hidden at start, with an image and three
            // children that also start hidden until the panel's code shows them.
            Stage(25, "obj_ehon1 obj_hasami obj_huutou_set obj_tana_up_open obj_tana_middle_open obj_tana_down_open taparea_osiire_open obj_key obj_book_white obj_huutou",
                new Obj("obj_chabudai"),
                new Obj("gameclearPanelSP", null, false),
                new Obj("gameclearImageSP", null, true, "gameclearPanelSP"),
                new Obj("textClearHead", null, false, "gameclearPanelSP"),
                new Obj("textClearHead2", null, false, "gameclearPanelSP"),
                new Obj("nextbutton", null, false, "gameclearPanelSP"))
                .Images("c70_children1", "c73_grandmother2", "c74_2_grandmother4", "c74_grandmother3", "m187_hondana2", "m189_tv2",
                        "m190_oshiire_gendai1", "m191_oshiire_gendai2", "m204_toy_box2", "m205_toy_box3", "m209_doa2");
        }
    }
}
