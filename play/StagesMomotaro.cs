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
        }
    }
}
