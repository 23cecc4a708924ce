/*
 * Checks the drink game over, the clear page mark, the item library, the ending, sound,
 * tall-screen layout, the scene fader, frame animation, the map loader and the debug tools. Each
 * test starts a scene with Run, feeds commands through Then and reads components by object name.
 * Get, SpriteOf and Script look in the running scene, so they only work after Run has loaded one.
 * The last three tests check boundary rules: the collection rate cap, the library page limits,
 * sound off surviving a restart, and a looping animation.
 */
using System.IO;
using System.Linq;
using Play;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Game;

public class LibraryEndingSoundToolsTests
{
    static T Get<T>(string name) => Player.Find(name).GetComponent<T>();
    static string SpriteOf(string name) => Get<Image>(name).sprite.name;
    static T Script<T>() where T : Object => Object.FindObjectOfType<T>();

    [Fact]
    public void DrinkGameOverEndsOnScreen16AndHidePanelHidesTheDrink()
    {
        Run("--scene stage11");
        // The drink panel starts transparent, and OnGetDrink makes it opaque. About a second later
        // its image becomes the second drink sprite.
        Assert.Equal(0, Get<CanvasGroup>("drinkPanel").alpha);
        Then("call DrinkManager OnGetDrink");
        Assert.Equal(1, Get<CanvasGroup>("drinkPanel").alpha);
        Then("wait 1.1");
        Assert.Equal("imageDrink2", SpriteOf("drinkPanel"));
        Then("call DrinkManager HidePanel");
        Assert.Equal(0, Get<CanvasGroup>("drinkPanel").alpha);
        Then("wait 2");
        Assert.True(Shown("gameOverPanel"));
        Assert.Equal("go_16", SpriteOf("gameOverImage"));
    }

    [Fact]
    public void TappingTheClearPageMarkHidesTheCurlAndTurnsThePage()
    {
        var lines = Run("--scene stage1", "call ClearPageEffect OnTapClearPageMark");
        Assert.False(Shown("pagecurlImage"));
        Assert.Contains("[book] page 1", lines);
    }

    [Fact]
    public void ItemLibraryShowsOwnedItemsTheirDetailTheRatePagesAndGoesHome()
    {
        Run("--lang English --scene title");
        // One owned item and a count of 8 are saved before the library scene loads. The test
        // expects 25% and only the first item window shown.
        PlayerPrefs.SetInt("ITEM_OWN_" + Const.ItemDicToName[1], 1);
        PlayerPrefs.SetInt("ITEM_COUNT", 8);
        Then("scene items", "call ItemLibraryManager onTapItem 0");
        Assert.True(Shown("itemWindows0"));
        Assert.False(Shown("itemWindows1"));
        Assert.Equal("25%", Get<Text>("itemRatio").text);
        Assert.True(Shown("itemPopPanel"));
        Assert.Equal(ConstEn.ItemName[0], Get<Text>("itemName").text);
        Assert.Equal(ConstEn.ItemDetail[0], Get<Text>("itemDetail").text);
        Then("call ItemLibraryManager hideItemPop", "swipe -300 0");
        Assert.False(Shown("itemPopPanel"));
        Assert.Equal(1, Get<SnapScrollRect>("Scroll View").hIndex);
        Then("call ItemLibraryManager onTapHome", "wait 0.2");
        Assert.Equal("title", Host.CurrentScene);
    }

    [Fact]
    public void EndingStepsThroughThePicturesToTheLinksAndTheReviewButtonsGoToTheTitle()
    {
        Run("--scene ending", "wait 12");
        Assert.True(Shown("btnNext"));
        // Three taps step to the third picture, and the last of them plays the shock effect.
        var lines = Then("call EndingManager OnClickNext", "call EndingManager OnClickNext", "call EndingManager OnClickNext");
        Assert.Equal("[se] s_shock", lines[^1]);
        Assert.Equal("endImages3", SpriteOf("imgEnd"));
        // Two more taps and 6.1 seconds bring the fifth picture and hide the next button. Nine
        // seconds later the closing text appears.
        Then("call EndingManager OnClickNext", "call EndingManager OnClickNext", "wait 6.1");
        Assert.Equal("endImages5", SpriteOf("imgEnd"));
        Assert.False(Shown("btnNext"));
        Then("wait 9");
        Assert.Equal("つづく・・・", Get<Text>("textEnd").text);
        lines = Then("call EndingManager OnClickNext");
        Assert.True(Shown("end2"));
        Assert.Equal("[ad] icon links shown", lines[^1]);
        lines = Then("call EndingManager onTapReviewOK", "wait 0.3");
        Assert.Equal(new[] { "[analytics] PushEndReviewYes", "[url] https://play.google.com/store/apps/details?id=com.example.bakkure", "[scene] title" }, lines.TakeLast(3));
        lines = Run("--scene ending", "call EndingManager onTapReviewNG", "wait 0.3");
        Assert.Equal(new[] { "[analytics] PushEndReviewNo", "[scene] title" }, lines.TakeLast(2));
    }

    [Fact]
    public void SoundPlaysEffectsAndMusicAndSoundOffSilencesBoth()
    {
        var lines = Run("--scene stage1", "call Stage1Action OnTapKumo");
        Assert.Contains("[bgm] BGM_momotarou", lines);
        Assert.Equal("[se] s_get", lines[^1]);
        Then("call MenuManager onTapSoundConfig");
        // lines is not reassigned after Run, so these checks expect the list Run returned to keep
        // receiving the output of later Then calls.
        Assert.Equal("[bgm] stop", lines[^1]);
        Assert.Equal(1, Pref("SOUND_CONFIG"));
        // The count is taken before the next taps. With sound off they must add no output line, so
        // the count stays the same.
        int heard = lines.Count;
        Then("call Stage1Action OnTapEiyou", "wait 1");
        Assert.Equal(heard, lines.Count);
    }

    [Fact]
    public void ATallScreenMovesTheHeaderAndItemsAndRescalesTheCanvasA916OneDoesNot()
    {
        // At 1080x2340 the header offset of -157 is scaled by 1920/2340, about -128.8. The title
        // items offset of -72 becomes about -59.1, and the canvas matches width (0).
        Run("--screen 1080x2340 --scene stage1");
        Assert.Equal(-157f * 1920 / 2340, Get<RectTransform>("Header").anchoredPosition.y, 3);
        Then("scene title");
        Assert.Equal(-72f * 1920 / 2340, Get<RectTransform>("SafeAreaItems").anchoredPosition.y, 3);
        Assert.Equal(0, Get<CanvasScaler>("Canvas").matchWidthOrHeight);
        // A 1080x1920 screen keeps both offsets at 0, and the canvas matches height (1).
        Run("--screen 1080x1920 --scene stage1");
        Assert.Equal(0, Get<RectTransform>("Header").anchoredPosition.y);
        Then("scene title");
        Assert.Equal(0, Get<RectTransform>("SafeAreaItems").anchoredPosition.y);
        Assert.Equal(1, Get<CanvasScaler>("Canvas").matchWidthOrHeight);
    }

    [Fact]
    public void SceneFaderFadesToASceneWithTextToASceneAndOutAndBackIn()
    {
        Run("--scene title", "call SceneFader setFadeTarget fadeImage", "call SceneFader FadeOutIn", "wait 1");
        Assert.Equal(1, Get<Image>("fadeImage").color.a, 2);
        Then("wait 1.1");
        Assert.Equal(0, Get<Image>("fadeImage").color.a);
        Then("call SceneFader FadeOutToScene items", "wait 1.1");
        Assert.Equal("items", Host.CurrentScene);
        Run("--scene title", "call SceneFader setFadeTarget fadeImage");
        var text = new GameObject("fadeText").AddComponent<Text>();
        // FadeOutWithText is called directly on the scene's fader. At 2.5 seconds the text is
        // fully visible but the scene is still title, and by 5.5 seconds items has loaded.
        Script<SceneFader>().FadeOutWithText(text.gameObject, "items");
        Then("wait 2.5");
        Assert.Equal(1, text.color.a);
        Assert.Equal("title", Host.CurrentScene);
        Then("wait 3");
        Assert.Equal("items", Host.CurrentScene);
    }

    /// <summary>
    /// Plays stage 4 until the sharpened knife is in hand. It then sets anim1 to destroy itself
    /// when it finishes, and to loop or not, before the final drop that the tests expect to start
    /// it. The 0.2-second wait lands on the first frame.
    /// </summary>
    static void ReachStage4Animation(bool loop)
    {
        Run("--scene stage4", "call Stage4Action OnTapTogiishi", "click btnItemPopupClose", "drop item/togiishi target_togiishi",
            "call Stage4Action OnTapHoutyou3", "click btnItemPopupClose", "drop item/houtyou3 obj_momoba", "wait 2", "click btnItemPopupClose");
        Get<SpriteAnimation>("anim1").destroyOnFinished = true;
        Get<SpriteAnimation>("anim1").isLoop = loop;
        Then("drop item/houtyou1 obj_momoji", "wait 0.2");
    }

    [Fact]
    public void FrameAnimationShowsEachFrameAtItsIntervalThenDestroysItself()
    {
        ReachStage4Animation(false);
        // Frames change every 0.2 seconds: clip0, then clip1, then clip2. Another 0.2 seconds
        // after clip2, the non-looping object is gone.
        Assert.Equal("clip0", SpriteOf("animTargetImage"));
        Then("wait 0.2");
        Assert.Equal("clip1", SpriteOf("animTargetImage"));
        Then("wait 0.2");
        Assert.Equal("clip2", SpriteOf("animTargetImage"));
        Then("wait 0.2");
        Assert.Null(GameObject.Find("anim1"));
    }

    [Fact]
    public void TheMapLoaderReadsEachLayerOfATiledMapFromResources()
    {
        Run("--scene title", "call TMELoader Loader Map/sample");
        var map = Script<TMELoader>();
        // Layers are addressed by index. Each tuple holds a width, a height and chosen tiles, so
        // one comparison checks a whole layer.
        Assert.Equal((3, 2, 6, 2), (map.GetWidth(0), map.GetHeight(0), map.GetMapTip(0, 2, 1), map.GetMapTip(0, 1, 0)));
        Assert.Equal((2, 1, 8), (map.GetWidth(1), map.GetHeight(1), map.GetMapTip(1, 1, 0)));
    }

    [Fact]
    public void DebugToolsClearAndResetSavedDataAndTheLogPanelShowsTheLog()
    {
        Run("--scene title", "call DebugTest AllClear");
        // AllClear is expected to leave stage 1 and stage 24 cleared.
        Assert.True(Script<StageManager>().isCleared(1) && Script<StageManager>().isCleared(24));
        PlayerPrefs.SetInt("HINT_SHOWED_STAGE_1_1", 1);
        Then("call DebugTest hintClear");
        Assert.False(PlayerPrefs.HasKey("HINT_SHOWED_STAGE_1_1"));
        Then("call DebugTest ClearPrefs");
        Assert.Empty(PlayerPrefs.All);
        Then("call GuiDebug Log one", "call GuiDebug Log two", "call GuiDebug onPushDebug");
        Assert.True(Shown("debugPanel"));
        Assert.Equal("one\ntwo\n", Get<Text>("debugText").text);
        Then("call GuiDebug onPushDebug");
        Assert.False(Shown("debugPanel"));
    }

    // Rules the jobs rest on.

    [Fact]
    public void TheCollectionRateStopsAt100AndLibraryPagesStopAtBothEnds()
    {
        Run("--scene title");
        // A count of 40 must still read 100%, so the rate is capped. A right swipe on the first
        // page stays at index 0.
        PlayerPrefs.SetInt("ITEM_COUNT", 40);
        Then("scene items", "swipe 300 0");
        Assert.Equal("100%", Get<Text>("itemRatio").text);
        Assert.Equal(0, Get<SnapScrollRect>("Scroll View").hIndex);
        Then("swipe -300 0", "swipe -300 0", "swipe -300 0", "swipe -300 0");
        Assert.Equal(3, Get<SnapScrollRect>("Scroll View").hIndex);
    }

    [Fact]
    public void SoundOffIsKeptAcrossARestartAndSoundOnPlaysTheStorysMusic()
    {
        // A unique temporary prefs file is shared by both runs so the sound setting outlives the
        // restart. It is deleted before the asserts, so a failing assert does not leave it behind.
        string file = Path.Combine(Path.GetTempPath(), System.Guid.NewGuid() + ".prefs");
        Run("--prefs " + file + " --scene stage1", "call MenuManager onTapSoundConfig");
        var lines = Run("--prefs " + file + " --scene stage1", "call Stage1Action OnTapKumo");
        File.Delete(file);
        Assert.DoesNotContain(lines, l => l.StartsWith("[se]") || l.StartsWith("[bgm]"));
        // Switching sound on in each story must play that story's music: stage 9 BGM_tsuru, 17
        // BGM_hanasaka, 25 BGM_sp_stage and 1 BGM_momotarou. Sound is switched off again so each
        // pass starts silent.
        foreach (var (stage, music) in new[] { (9, "BGM_tsuru"), (17, "BGM_hanasaka"), (25, "BGM_sp_stage"), (1, "BGM_momotarou") })
        {
            Then("call StageManager selectStage " + stage, "call MenuManager onTapSoundConfig");
            Assert.Equal("[bgm] " + music, lines[^1]);
            Then("call MenuManager onTapSoundConfig");
        }
    }

    [Fact]
    public void ALoopingFrameAnimationStartsOverAndIsNotDestroyed()
    {
        // With looping on, clip2 shows 0.6 seconds after the start and clip0 returns at 0.8
        // seconds, while anim1 still exists.
        ReachStage4Animation(true);
        Then("wait 0.4");
        Assert.Equal("clip2", SpriteOf("animTargetImage"));
        Then("wait 0.2");
        Assert.Equal("clip0", SpriteOf("animTargetImage"));
        Assert.NotNull(GameObject.Find("anim1"));
    }
}
