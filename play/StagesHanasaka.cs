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
        }
    }
}
