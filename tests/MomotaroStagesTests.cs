/*
 * Plays the Momotaro stages 2 to 8 through scripted moves. Clears runs a winning sequence and
 * checks the clear mark and the saved clear flag. Flow builds stage 8's timed river sequence from
 * a string of bank letters. The theory checks that one wrong move per stage ends in the game over.
 */
using System.Linq;
using Xunit;
using static Game;

public class MomotaroStagesTests
{
    /// Plays the moves, then taps the clear mark that they brought up; the stage is recorded cleared.
    static void Clears(int stage, params string[] moves)
    {
        // The moves follow the scene argument as one array, so each string is one command. The
        // clear mark must already be showing before OnTapClear is called.
        Run("--scene stage" + stage, moves);
        Assert.True(Shown("clearEffect"));
        Then($"call Stage{stage}Action OnTapClear", "wait 2");
        Assert.Equal(1, Pref("SHOWED_CL_" + stage));
    }

    /// Stage 8: each flowing thing, as it comes, onto the left (L) or right (R) bank.
    static string[] Flow(string sides) =>
        sides.SelectMany(s => new[] { "drop prefObjFlow(Clone) drop_area_" + (s == 'L' ? "left" : "right"), "wait 4" }).Prepend("wait 0.1").ToArray();

    [Fact]
    public void Stage2FireOutThenTheDriedClothesDressTheGrandmother() => Clears(2,
        "call Stage2Action OnTapOke", "click btnItemPopupClose", "drop item/oke1 obj_mizugame", "click btnItemPopupClose",
        "drop item/oke2 obj_fire", "wait 1.5", "call Stage2Action OnTapOsiire",
        "call Stage2Action OnTapTuduraUp", "call Stage2Action OnTapMonpe1", "click btnItemPopupClose",
        "call Stage2Action OnTapTuduraDown", "call Stage2Action OnTapUwagi1", "click btnItemPopupClose",
        "drop item/monpe1 obj_fire", "click btnItemPopupClose", "drop item/uwagi1 obj_fire", "click btnItemPopupClose",
        "drop item/monpe2 item_drop_area1", "drop item/uwagi2 item_drop_area1", "wait 3.5");

    [Fact]
    public void Stage3RockBrokenAndSluiceClosedInTimeBringsThePeach() => Clears(3,
        "call Stage3Action OnTapKanaduti", "click btnItemPopupClose", "drop item/kanaduti obj_iwa",
        "call Stage3Action OnTapSuimon", "wait 1", "call Stage3Action OnTapSuimon", "wait 9.5");

    [Fact]
    public void Stage4SharpenedKnifeOpensThePeach() => Clears(4,
        "call Stage4Action OnTapTogiishi", "click btnItemPopupClose", "drop item/togiishi target_togiishi",
        "call Stage4Action OnTapHoutyou3", "click btnItemPopupClose", "drop item/houtyou3 obj_momoba", "wait 2",
        "click btnItemPopupClose", "drop item/houtyou1 obj_momoji", "wait 1");

    [Fact]
    public void Stage5TenTapsOnTheRecipeThenGroundMilletMakesDumplings() => Clears(5, new[] {
        "call Stage5Action OnTapSuribati", "click btnItemPopupClose", "drop item/suribati target_suribati" }
        .Concat(Enumerable.Repeat("call Stage5Action OnTapRecipe", 10)).Concat(new[] {
        "click btnItemPopupClose", "drop item/kibi obj_suribati_set", "call Stage5Action OnTapSuribou", "click btnItemPopupClose",
        "drop item/suribou obj_suribati_set", "wait 2.5", "click btnItemPopupClose", "drop item/kibidango obj_momotaro" }).ToArray());

    [Fact]
    public void Stage6BouquetBoneAndLeafGatherTheCompanions() => Clears(6,
        "call Stage6Action OnTapHana1", "click btnItemPopupClose", "call Stage6Action OnTapHana2", "click btnItemPopupClose",
        "call Stage6Action OnTapHana3", "click btnItemPopupClose", "click btnItemPopupClose",
        "call Stage6Action OnTapSaruR", "drop item/hanataba obj_saru_R", "click btnItemPopupClose",
        "call Stage6Action OnTapEda", "click btnItemPopupClose", "drop item/eda target_ana", "wait 3.5",
        "call Stage6Action OnTapHone", "click btnItemPopupClose", "drop item/hone obj_inu2",
        "call Stage6Action OnTapInu", "click btnItemPopupClose", "drop item/inu obj_kirikabu", "drop item/saru obj_kirikabu",
        "call Stage6Action OnTapHappa", "click btnItemPopupClose", "drop item/happa obj_saru_set", "wait 1.5");

    [Fact]
    public void Stage7AllFiveOgresPutToSleep() => Clears(7,
        "call Stage7Action OnTapKinoko11", "click btnItemPopupClose", "drop item/kinoko11 obj_oni_monban",
        "call Stage7Action OnTapKinoko2", "click btnItemPopupClose", "drop item/kinoko2 obj_oni_namake",
        "call Stage7Action OnTapBou", "click btnItemPopupClose", "drop item/kinobou1 obj_taimatu", "click btnItemPopupClose",
        "call Stage7Action OnTapKinoko12", "click btnItemPopupClose", "drop item/kinoko12 obj_oni_cock",
        "drop item/kinobou2 obj_dekainabe", "call Stage7Action OnTapKinoko13", "click btnItemPopupClose",
        "drop item/kinoko13 obj_dekainabe", "call Stage7Action OnTapHyoutan", "click btnItemPopupClose",
        "drop item/hyoutan1 obj_dekainabe", "click btnItemPopupClose",
        "drop item/hyoutan2 obj_oni_boss", "drop item/hyoutan2 obj_oni_konbou", "wait 0.5");

    /// <summary>
    /// Ten letters give 21 moves and about 40 seconds of waiting, one drop per flowing thing.
    /// </summary>
    [Fact]
    public void Stage8CompanionsAndTreasureLeftTheRestRight() => Clears(8, Flow("RRRLLLRLRL"));

    [Fact] // the bearded one, put on the left, dragged across before the last thing comes
    public void Stage8AThingDraggedOffTheLeftBankNoLongerCounts() =>
        Clears(8, Flow("RRRLLLLL").Append("drop listObjLeft3 drop_area_right").Concat(Flow("RR")).ToArray());

    [Theory]
    [InlineData(2, "call Stage2Action OnTapIrori")]
    [InlineData(3, "call Stage3Action OnTapSuimon")]
    [InlineData(4, "call Stage4Action OnTapHoutyou2;click btnItemPopupClose;drop item/houtyou2 obj_momoji")]
    [InlineData(5, "call Stage5Action OnTapSumi")]
    [InlineData(6, "call Stage6Action OnTapSaruL")]
    [InlineData(7, "call Stage7Action OnTapOniBoss")]
    [InlineData(8, "RRRLLLLLRL")] // the bearded one on the left with the companions: a tanuki
    public void AWrongMoveEndsInTheGameOver(int stage, string moves)
    {
        // Stage 8 rows hold bank letters for Flow. The other rows hold semicolon-separated
        // commands, which are split into single moves. Every row then gets ten seconds to reach
        // the game over.
        Run("--scene stage" + stage, stage == 8 ? Flow(moves) : moves.Split(';'));
        Then("wait 10");
        Assert.True(Shown("gameOverPanel"));
    }
}
