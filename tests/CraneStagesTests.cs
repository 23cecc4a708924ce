/*
 * Plays each crane stage from 9 to 16 from a fresh start of its scene, feeding semicolon-separated
 * moves through Game's Run and Then. A clear case must show the clear effect and then, after a tap
 * on the clear mark and two seconds, leave SHOWED_CL_n at 1. A wrong-move case must show the
 * game-over panel. Any host line starting with "[error]" or "no " fails a case.
 */
using Xunit;
using static Game;

/// The crane's stages (9–16), each played from its scene to its clear and to one game over.
public class CraneStagesTests
{
    /// <summary>
    /// Closes the item popup; it holds a space, so Play passes it to the start as a command rather
    /// than as a method of the stage.
    /// </summary>
    const string Close = "click btnItemPopupClose";

    /// <summary>
    /// Each case is a stage number and its moves; taps become calls on Stage{n}Action, while drop,
    /// wait and click lines reach the start unchanged.
    /// </summary>
    [Theory]
    [InlineData(9, "OnTapYuki;OnTapKanaduti;" + Close + ";OnTapYukidaruma;" + Close +
        ";drop item/scoop obj_yukimori21;drop item/kanaduti obj_turu;wait 3")]
    [InlineData(10, "OnTapSuribati;" + Close + ";OnTapSuribou;" + Close + ";OnTapYakusou1;" + Close +
        ";OnTapYakusou2;" + Close + ";OnTapHoutai;" + Close + ";drop item/suribati putarea" +
        ";drop item/yakusou1 obj_suribati_set;drop item/yakusou2 obj_suribati_set" +
        ";drop item/suribou obj_suribati_set;wait 2.5;" + Close +
        ";drop item/kusuri obj_turu;drop item/houtai obj_turu;OnTapTuru;wait 3")]
    [InlineData(11, "OnTapEda;" + Close + ";drop item/eda2 obj_hosi32;" + Close + ";OnTapHon1;" + Close +
        ";OnTapHon2;" + Close + ";drop item/hon3 hon_set_area;OnTapHon3;OnTapTubo1;" + Close +
        ";drop item/magicaltubo1 hon_set_area;drop item/magicalstick obj_witch_ok;OnTapWitch;wait 4")]
    [InlineData(12, "OnTapYajirusiR;" + Close + ";OnTapYajirusiL;" + Close + ";OnTapYajirusiC;" + Close +
        ";drop item/yajirusi4 target_yajirusi_set2;OnTapHikido2;wait 1.2;OnTapHikido2;wait 2.5")]
    [InlineData(13, "OnTapTudura;OnTapKanaduti;" + Close + ";drop item/kanaduti target_kanaduti" +
        ";OnTapNeji;" + Close + ";drop item/neji obj_hataori;wait 2.5")]
    [InlineData(14, "OnTapTubo;" + Close + ";drop item/karaitubo obj_tono;OnTapOkasi;" + Close +
        ";drop item/okasi obj_tono;drop item/tanmono obj_tono;wait 2.5")]
    [InlineData(15, "OnTapTudura;OnTapHisyaku;" + Close + ";drop item/hisyaku1 obj_mizugame;" + Close +
        ";drop item/hisyaku2 obj_syouji;OnTapSyouji;OnTapRousoku;" + Close + ";drop item/rousoku1 obj_hibati;" +
        Close + ";drop item/rousoku2 area_splash;wait 6.5")]
    [InlineData(16, "OnTapYukidaruma;" + Close + ";drop item/scoop obj_yukimori11;OnTapTubasaMachine;" + Close +
        ";drop item/mekatubasa obj_turu;drop item/scoop obj_yukimori21;OnTapIsi;" + Close +
        ";drop item/hikaruisi obj_turu;wait 5")]
    public void EachStagePlaysFromItsSceneToItsClearMarkAndClear(int n, string moves)
    {
        Play(n, moves);
        Assert.True(Shown("clearEffect"));
        Then($"call Stage{n}Action OnTapClear", "wait 2");
        // Pref reads 0 when the key is missing, so this fails if the clear was never recorded.
        Assert.Equal(1, Pref("SHOWED_CL_" + n));
    }

    /// <summary>
    /// Stage 13 is left out here; its late game over is checked by the fact below.
    /// </summary>
    [Theory]
    [InlineData(9, "OnTapYukidaruma;" + Close + ";drop item/scoop obj_yukimori11")]
    [InlineData(10, "OnTapYakusou3")]
    [InlineData(11, "OnTapHon1;" + Close + ";OnTapHon2;" + Close + ";drop item/hon3 hon_set_area" +
        ";OnTapHon3;OnTapTubo2;" + Close + ";drop item/magicaltubo2 hon_set_area")]
    [InlineData(12, "OnTapYajirusiR;" + Close + ";OnTapYajirusiL;" + Close + ";OnTapYajirusiC;" + Close +
        ";drop item/yajirusi4 target_yajirusi_set1;OnTapHikido1;wait 1.2;OnTapHikido1")]
    [InlineData(14, "OnTapOkasi")]
    [InlineData(15, "OnTapHibati")]
    [InlineData(16, "OnTapTuru")]
    public void AWrongMoveInEachStageEndsInItsGameOver(int n, string moves)
    {
        // The two extra seconds of virtual time let the game-over panel come up before it is
        // checked.
        Play(n, moves + ";wait 2");
        Assert.True(Shown("gameOverPanel"));
    }

    [Fact]
    public void Stage13sDelayedGameOverKeepsItsSecondAfterSecondsOfPlay()
    {
        Play(13, "wait 2;OnTapHataori");
        // Right after the tap the panel is still hidden; one more second of play brings it up.
        Assert.False(Shown("gameOverPanel"));
        Then("wait 1");
        Assert.True(Shown("gameOverPanel"));
    }

    /// Runs the moves in stage n: a bare method name is a tap on the stage's script.
    static void Play(int n, string moves) =>
        Run("--scene stage" + n, System.Array.ConvertAll(moves.Split(';'),
            m => m.Contains(' ') ? m : $"call Stage{n}Action {m}"));
}
