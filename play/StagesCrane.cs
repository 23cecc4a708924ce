/*
 * Scene table: the stages of the second story (the crane, stages 9–16).
 */
namespace Play
{
    public static partial class Scenes
    {
        static partial void Crane()
        {
        }
    }
}
