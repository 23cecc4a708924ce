/*
 * Drives stage 1 through the Game helpers and checks on-screen objects, saved preferences and
 * scene changes after an item pickup, a clear and a game over. Run starts a scene, and Then
 * continues in that same session.
 */
using Xunit;
using static Game;

public class ItemsClearGameOverTests
{
    [Fact]
    public void PickingUpAnItemShowsThePopupRecordsOwnershipAndDroppingOnTheRightTargetUsesIt()
    {
        Run("--scene stage1", "call Stage1Action OnTapKumo", "wait 1");
        Assert.True(Shown("itemPopup"));
        Assert.Equal(1, Pref("ITEM_OWN_m08_kumo_pop"));
        Assert.Equal(1, Pref("ITEM_COUNT"));
        // The item is closed and first dropped on obj_momo3, the wrong target, so it must stay and
        // obj_kumo2 must stay hidden. Only the drop on itemTargetKumo uses it up.
        Then("click btnItemPopupClose", "drop item/kumo obj_momo3");
        Assert.False(Shown("itemPopup"));
        Assert.False(Shown("obj_kumo2"));
        Assert.NotNull(UnityEngine.GameObject.FindGameObjectWithTag("item/kumo"));
        Then("drop item/kumo itemTargetKumo");
        Assert.True(Shown("obj_kumo2"));
        Assert.Null(UnityEngine.GameObject.FindGameObjectWithTag("item/kumo"));
    }

    [Fact]
    public void ClearRecordsTheStageAndItsNextButtonGoesBackToTheStorySelect()
    {
        Run("--scene stage1", "call Stage1Action OnTapClear", "wait 2");
        Assert.True(Shown("clearPanel"));
        Assert.Equal(1, Pref("SHOWED_CL_1"));
        var lines = Then("click btnClearNext", "wait 0.1");
        Assert.Equal("[scene] title", lines[^1]);
    }

    [Fact]
    public void GameOverScreenRetriesTheSameStageOrGoesToAnotherStory()
    {
        Run("--scene stage1", "call Stage1Action OnTapSaru", "wait 2");
        Assert.True(Shown("gameOverPanel"));
        // Only the last three output lines are searched, so the scene line has to come from the
        // retry tap.
        Assert.Contains("[scene] stage1", Then("click btnGameOverRetry", "wait 0.1")[^3..]);
        Then("call Stage1Action OnTapSaru", "wait 2", "click btnGameOverOther", "wait 0.1");
        Assert.Equal("title", UnityEngine.Host.CurrentScene);
    }
}
