/*
 * Plays hanasaka stages 17 to 19 and 22 to 25 from a fresh start of each scene, to their clear or
 * to a game over. Play turns every move beginning with "On" into a call on Stage{n}Action and
 * passes the rest (drop, wait, click) to the start as they are. Clears adds the checks of the
 * clear effect, the clear panel and the SHOWED_CL_n pref. Some cases also check an image's sprite
 * by its name, or the current scene.
 */
using System.Linq;
using UnityEngine.UI;
using Xunit;
using static Game;

public class HanasakaStagesTests
{
    const string Close = "click btnItemPopupClose";

    /// Starts stage n and plays the moves ("OnTap…" calls the stage's own method).
    static void Play(int n, params string[] moves) =>
        Run("--scene stage" + n, moves.Select(m => m.StartsWith("On") ? $"call Stage{n}Action {m}" : m).ToArray());

    /// Plays stage n with the moves to its clear mark, taps it, and checks the clear is recorded.
    static void Clears(int n, params string[] moves)
    {
        Play(n, moves);
        Assert.True(Shown("clearEffect"));
        Then($"call Stage{n}Action OnTapClear", "wait 2");
        // Two seconds after the tap on the clear mark, the clear panel must be up as well as the
        // pref recorded.
        Assert.True(Shown("clearPanel"));
        Assert.Equal(1, Pref("SHOWED_CL_" + n));
    }

    [Fact]
    public void Stage17IsSolvedToItsClearPotiCleanedDrawnByName()
    {
        Clears(17, "OnTapTudura", "OnTapHisyaku", Close, "drop item/hisyaku1 obj_mizugame", Close,
            "drop item/hisyaku2 obj_poti", "wait 3", "OnTapPoti", "wait 3");
        // Sprites are blank placeholders named after the last part of their resource path, so the
        // name alone tells which picture the pot was given.
        Assert.Equal("c62_poti2", global::Play.Player.Find("obj_poti").GetComponent<Image>().sprite.name);
    }

    [Fact]
    public void Stage18IsSolvedToItsClear() => Clears(18, "OnTapTuduraUp", "OnTapOoban", Close, "OnTapKuwa", Close, "OnTapDaikonL", Close,
        "OnTapDaikonR", Close, "drop item/daikon target_daikon_set", "wait 1.5", "OnTapKoban", Close,
        "drop item/daikon2 target_daikon_set_engawa", "wait 4", "OnTapHougyoku", Close, "drop item/kuwa target_ana", "wait 4",
        "drop item/ooban target_ana", "drop item/koban target_ana", "drop item/hougyoku target_ana", "drop item/kuwa target_ana", "wait 5");

    /// <summary>
    /// The list is joined with Concat so that the twenty OnTapHaka taps come from
    /// Enumerable.Repeat, between the senkou drop and the OnTapTuboHosi tap.
    /// </summary>
    [Fact]
    public void Stage19IsSolvedToItsClear() => Clears(19, new[] { "OnTapHon", Close, "drop item/hon3 setarea_hon", "OnTapHonSet", "OnTapTuboHeart", Close,
        "drop item/magicaltubo2 setarea_hon", "OnTapSenkou", Close, "drop item/senkou setarea_senkou" }
        .Concat(Enumerable.Repeat("OnTapHaka", 20)).Concat(new[] { "OnTapTuboHosi", Close,
        "drop item/magicaltubo1 setarea_hon", "OnTapWitch", Close, "drop item/witch setarea_witch", "OnTapWitchSet", "wait 12" }).ToArray());

    [Fact]
    public void Stage22IsSolvedToItsClearItsBasketRefusedUntilPotiAppears()
    {
        // A tap on the basket before its time must play no s_get sound. Clears then calls Run
        // again, so the game restarts from the stage's scene before the solving moves.
        Play(22, "OnTapZaru");
        Assert.DoesNotContain("[se] s_get", UnityEngine.Host.Lines);
        Clears(22, "OnTapKine", Close, "OnTapKusa", "wait 0.5", "OnTapIshi", Close,
            "drop item/kine setarea_kine", "drop item/hikaruisi setarea_kine", "wait 7.5", "OnTapZaru", Close, "drop item/zaru1 obj_hai",
            Close, "OnTapHanasakaJi", Close, "drop item/hanasakaji setarea_hanasaka", "drop item/zaru2 obj_hanasaka_set", "wait 3");
    }

    [Fact]
    public void Stage23IsSolvedToItsClear() => Clears(23, "OnTapHasami", Close, "drop item/hasami target_hasami", "wait 4", Close,
        "drop item/kami target_kami", "OnTapFude", Close, "drop item/fude target_kami", "wait 2", Close, "drop item/tegami obj_ninja",
        "wait 1", "OnTapNinja", Close, "drop item/ninja setarea_ninja", "wait 6", "OnTapTono", Close, "drop item/tono setarea_tono", "wait 5.5");

    [Fact]
    public void Stage24IsSolvedToItsClear() => Clears(24, "OnTapIji1", "OnTapIji1", "OnTapIji3", "OnTapIji4", "OnTapIji4", "OnTapIji4", "OnTapButton",
        "wait 2", "OnTapNawa", Close, "drop item/nawa obj_ijiwaru", "OnTapIjiwaru1", Close, "drop item/ijiwarunawa obj_ori",
        "OnTapKusa2", "wait 1", "OnTapKagi", Close, "drop item/kagi obj_ori", "wait 4.5", "OnTapPoti", Close,
        "drop item/poti setarea_poti", "wait 10.5");

    [Fact]
    public void Stage25GoesOnFromItsClearToTheEnding()
    {
        Play(25, "OnTapToyDoll", Close, "OnTapToyCar", Close, "drop item/toy1 obj_toybox", "drop item/toy2 obj_toybox",
            "OnTapToyBox", "wait 1.6", "OnTapEhon1", Close, "OnTapHondana", Close, "OnTapTanaDown", "OnTapHasami", Close,
            "OnTapOsiire", "OnTapHuutou", Close, "drop item/huutou obj_chabudai", "drop item/hasami obj_huutou_set", "wait 1", Close,
            "OnTapTV", "OnTapBoy", Close, "drop item/boy obj_ba", "drop item/ehonset obj_ba", "OnTapBookWhite", Close,
            "drop item/ehon4 obj_ba", "wait 10");
        // No tap on a clear mark is made here: the pref must already be 1 after the ten-second
        // wait, and the next button must be shown.
        Assert.Equal(1, Pref("SHOWED_CL_25"));
        Assert.True(Shown("nextbutton"));
        Then("call Stage25Action OnTapNext", "wait 5");
        // Tapping next and waiting five seconds must switch the current scene to the ending.
        Assert.Equal("ending", UnityEngine.Host.CurrentScene);
    }

    /// <summary>
    /// Each case gives the stage, the number in its game-over sprite's name, and its moves.
    /// Arguments after the two numbers fill the params array, so stage 22 gets three moves.
    /// </summary>
    [Theory]
    [InlineData(17, 28, "OnTapKusa1")]
    [InlineData(18, 29, "OnTapTuduraDown")]
    [InlineData(19, 27, "OnTapKusa")]
    [InlineData(22, 32, "OnTapKine", Close, "drop item/kine obj_hanasakaji")]
    [InlineData(23, 33, "OnTapNinja")]
    [InlineData(24, 34, "OnTapButton")]
    [InlineData(25, 36, "OnTapBlackBook")]
    public void OneWrongMoveEndsInTheStagesGameOver(int stage, int gameOver, params string[] moves)
    {
        Play(stage, moves.Append("wait 4").ToArray());
        Assert.True(Shown("gameOverPanel"));
        // The image must carry the stage's own sprite, such as go_28 for stage 17.
        Assert.Equal("go_" + gameOver, global::Play.Player.Find("gameOverImage").GetComponent<Image>().sprite.name);
    }
}
