/*
 * Scene table: the stages of the third story (Hanasaka, stages 17–19 and 22–24) and the special
 * stage 25.
 */
namespace Play
{
    public static partial class Scenes
    {
        static partial void Hanasaka()
        {
            Stage(17, "obj_hisyaku obj_hisyaku2 obj_hebi0 obj_hebi",
                new Obj("obj_mizugame"));
            Stage(18, "obj_kemuri obj_ooban obj_ijiwaru obj_daikon_set_kame obj_koban obj_daikon_set_engawa obj_momotaro obj_hougyoku obj_kuwa_set obj_ana obj_kuwa_set2",
                new Obj("target_daikon_set"), new Obj("target_daikon_set_engawa"), new Obj("target_ana"));
        }
    }
}
