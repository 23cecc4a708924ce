/*
 * Checks the title screen and the stage menus: the splash, story selection and its fade, the
 * locked special stage, paging, the help menu and how-to, sound and links, hints with their reward
 * movie, and each language's texts. Run with an empty first argument starts from the default
 * scene. The helpers read text, sprite name, alpha and page index from objects found by name in
 * whichever scene is loaded.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Game;

public class TitleMenuHintTests
{
    static GameObject Obj(string name) => Play.Player.Find(name);
    static string Text(string name) => Obj(name).GetComponent<Text>().text;
    static string Sprite(string name) => Obj(name).GetComponent<Image>().sprite.name;
    static float Alpha(string name) => Obj(name).GetComponent<CanvasGroup>().alpha;
    /// <summary>
    /// Page is read again on every access, so it follows the live scroll index.
    /// </summary>
    static int Page => Obj("Scroll View").GetComponent<SnapScrollRect>().hIndex;
    const string ToStage1 = "call StageManager onTapStage 1";

    [Fact]
    public void SplashFadesInAndOutThenHidesAndStaysHiddenOnAReturnToTheTitle()
    {
        // At 0.75 seconds the splash is mid fade-in and at 1.45 it is nearly opaque. At 3.05 it
        // has faded to 0.3 and its canvas is hidden.
        Run("", "wait 0.75");
        Assert.InRange(Alpha("SplashPanel"), 0.3f, 0.7f);
        Then("wait 0.7");
        Assert.InRange(Alpha("SplashPanel"), 0.9f, 1f);
        Then("wait 1.6");
        Assert.Equal(0.3f, Alpha("SplashPanel"), 2);
        Assert.False(Shown("CanvasSplash"));
        // Coming back to the title through the game over must not show the splash again.
        Then(ToStage1, "wait 2", "call Stage1Action OnTapSaru", "wait 3", "click btnGameOverOther");
        Assert.Equal(("title", false), (Host.CurrentScene, Shown("CanvasSplash")));
    }

    [Fact]
    public void TappingAStoryPlaysTheSoundFadesWithItsTextAndLoadsTheStageIgnoringASecondTap()
    {
        // The tap on story 5 comes while story 1 is loading. Only one selection sound may play,
        // and stage1 is the scene that loads after 2.2 seconds.
        var lines = Run("", ToStage1, "call StageManager onTapStage 5", "wait 0.7");
        Assert.Single(lines, "[se] s_dodon");
        Assert.Equal(("sprite0", Const.ChangeSceneText[0]), (Sprite("imageFadeTarget"), Text("sceneText")));
        Assert.InRange(Alpha("PreLoad"), 0.1f, 0.9f);
        Then("wait 1.5");
        Assert.Equal("stage1", Host.CurrentScene);
    }

    [Fact]
    public void TheSpecialStageStaysShutUntilStage24IsCleared()
    {
        // Without a saved clear of stage 24, the tap selects nothing. Once SHOWED_CL_24 is set,
        // the same tap plays a sound and fades with the special sprite and text index 24.
        Run("", "call StageManager onTapSp", "wait 0.7");
        Assert.False(StageManager.Instance.isSelected);
        PlayerPrefs.SetInt("SHOWED_CL_24", 1);
        var lines = Then("call StageManager onTapSp", "wait 0.7");
        Assert.Contains("[se] s_cl_g", lines);
        Assert.Equal(("spriteSp", Const.ChangeSceneText[24]), (Sprite("imageFadeTarget"), Text("sceneText")));
    }

    [Fact]
    public void SwipesAndPageButtonsMoveTheStorySelectAndItsDots()
    {
        // A -300 pixel swipe moves one page forward and turns that page's dot white, while the
        // first dot loses its white.
        Run("", "swipe -300 0");
        Assert.Equal(1, Page);
        Assert.Equal(Color.white, Obj("pages1").GetComponent<Image>().color);
        Assert.NotEqual(Color.white, Obj("pages0").GetComponent<Image>().color);
        Then("call Paging ScrollTo 2", "swipe -300 0");
        Assert.Equal(2, Page);
        Then("swipe 300 0");
        Assert.Equal(1, Page);
    }

    [Fact]
    public void SwipesDoNothingWhileHelpOrHowToIsOpen()
    {
        // An open help menu or how-to blocks paging. After the how-to is stepped through and
        // closed with OK, swiping works again.
        Run("", "click helpButton", "swipe -300 0");
        Assert.Equal(0, Page);
        Then("click howtoButton", "swipe -300 0");
        Assert.Equal(0, Page);
        Then("click nextButton1", "click nextButton2", "click okButton", "swipe -300 0");
        Assert.Equal(1, Page);
    }

    [Fact]
    public void HelpMenuOpensClosesStepsTheHowToAndOpensTheLinks()
    {
        Run("", "click helpButton");
        Assert.True(Shown("helpMenu"));
        Then("click cancelButton", "click helpButton2", "click howtoButton");
        Assert.True(!Shown("helpMenu") && Shown("panel1"));
        Then("click nextButton1");
        Assert.True(Shown("panel2") && !Shown("panel1"));
        Then("click nextButton2", "click okButton");
        Assert.True(!Shown("howToPanel") && Obj("panel1").activeSelf && !Obj("panel3").activeSelf);
        var lines = Then("click helpButton3", "click recommendButton", "click twitterButton", "click inquiryButton");
        Assert.Equal(new[] { "[url] https://apps.example", "[url] https://twitter.com/example_account", "[url] https://apps.example/mukashimukashi/" },
            lines.Where(l => l.StartsWith("[url]")));
        // before is the output count after reopening the how-to, so Skip leaves only what
        // nextButton1 added: a single button sound.
        int before = Then("click helpButton3", "click howtoButton").Count;
        Assert.Equal(new[] { "[se] s_button" }, Then("click nextButton1").Skip(before));
    }

    [Fact]
    public void TheFirstStage1PlayShowsTheHowToOnceAndStepsThroughIt()
    {
        Run("", ToStage1, "wait 2");
        // The first stage 1 entry shows the how-to and saves SHOW_HOWTO as 1. Loading stage1 again
        // later does not show it.
        Assert.Equal((true, 1, Const.howtoMsg1_JP), (Shown("howToPanel"), Pref("SHOW_HOWTO"), Text("howtoText")));
        Then("wait 1.4");
        Assert.False(Shown("key"));
        Then("call HowToManager onTapNext", "wait 2.1");
        Assert.Equal((Const.howtoMsg2_JP, "btnFinishImage", "bg3"), (Text("howtoText"), Sprite("btnNext"), Sprite("howToPanel")));
        Then("call HowToManager onTapNext", "wait 0.1");
        Assert.False(Shown("howToPanel"));
        Then("scene stage1");
        Assert.False(Shown("howToPanel"));
    }

    [Fact]
    public void InStageMenuShowsTheTitleAndItsButtonsCloseToggleSoundRetryAndLeaveOncePerTap()
    {
        var lines = Run("--scene stage5", "click menuButton", "click closeButton", "click menuButton");
        // After closing and reopening, the menu sound must be the last line. The header uses text
        // index 4 for stage 5, one less than the stage number.
        Assert.Equal((Const.ChangeSceneText[4], "ステージ5", "[se] s_menu"), (Text("headerText"), Text("stageText"), lines[^1]));
        Then("click infoButton");
        Assert.Single(lines, "[url] https://apps.example");
        Then("click soundButton");
        // Sound off saves 1 and stops the music. Sound on saves 0, and the music line is second to
        // last because another line follows it.
        Assert.Equal(("soundOffImage", 1, "[bgm] stop"), (Sprite("soundButton"), Pref("SOUND_CONFIG"), lines[^1]));
        Then("click soundButton");
        Assert.Equal(("soundOnImage", 0, "[bgm] BGM_momotarou"), (Sprite("soundButton"), Pref("SOUND_CONFIG"), lines[^2]));
        Then("click closeButton");
        Assert.False(Shown("menuPanel"));
        // btnMenu, btnSound, btnInfo and btnClose are expected to act on the same SOUND_CONFIG
        // setting and menuPanel.
        Then("click btnMenu", "click btnSound");
        Assert.Equal(("soundOff", 1), (Sprite("btnSound"), Pref("SOUND_CONFIG")));
        Then("click btnSound", "click btnInfo", "click btnClose");
        Assert.Equal(("[url] https://apps.example", 0, false), (lines[^1], Pref("SOUND_CONFIG"), Shown("menuPanel")));
        Then("click menuButton", "click retryButton", "wait 0.1");
        Assert.Equal("[scene] stage5", lines.Last(l => l.StartsWith("[scene]")));
        Then("click btnOther", "wait 0.1");
        Assert.Equal("title", Host.CurrentScene);
    }

    [Fact]
    public void HintsUnlockOneByOneThroughTheMovieThenTheAnswer()
    {
        Run("", ToStage1, "wait 2", "click btnHintClose");
        Assert.Equal(0, Alpha("hintPanel"));
        // Hints unlock in order, and a second of waiting follows each request before the text and
        // the saved flag are read. After hint 3 the answer is filled in and hintObjRoot is hidden.
        Then("click hintButton", "call HintManager showHintMovie 1", "wait 1");
        Assert.Equal((1f, Const.HintDic["1_1"], 1), (Alpha("hintPanel"), Text("hintTexts0"), Pref("HINT_SHOWED_STAGE_1_1")));
        Then("call HintManager showHintMovie 2", "wait 1", "call HintManager showHintMovie 3", "wait 1");
        Assert.Equal((Const.HintDic["1_2"], Const.HintDic["1_3"], false), (Text("hintTexts1"), Text("answerText"), Shown("hintObjRoot")));
    }

    [Fact]
    public void AHintBeforeTheOneBeforeItOrOneAlreadySeenPlaysNoMovie()
    {
        // Hints 2 and 3 asked for before hint 1 save nothing. Asking for hint 1 a second time
        // starts no second reward ad.
        var lines = Run("", ToStage1, "wait 2", "call HintManager showHintMovie 2", "call HintManager showHintMovie 3", "wait 1");
        Assert.Equal(0, Pref("HINT_SHOWED_STAGE_1_2") + Pref("HINT_SHOWED_STAGE_1_3"));
        Then("call HintManager showHintMovie 1", "wait 1", "call HintManager showHintMovie 1", "wait 1");
        Assert.Single(lines, l => l.StartsWith("[ad] reward"));
    }

    [Theory]
    [InlineData("Japanese", "ステージ1", "気になったものをタップしてみよう。", "雲ってフワフワしてクッションみたいだね。", "①クッション雲", "ビニール傘")]
    [InlineData("English", "Stage1", "Tap any objects that catch your attention.", "Look for the hidden keys!", "①Place the cushion cloud", "Plastic umbrella")]
    [InlineData("Korean", "스테이지1", "마음에 드는 것을 탭해보자.", "숨겨진 열쇠를 찾아보자!", "①쿠션 구름", "비닐우산")]
    [InlineData("ChineseTraditional", "關卡1", "輕觸看看你覺得好奇的東西吧。", "找找看藏起來的鑰匙吧！", "①把雲朵軟墊", "塑膠傘")]
    [InlineData("ChineseSimplified", "关卡1", "点击一下在意的地方看看吧。", "找找藏起来的钥匙吧！", "①把云朵软垫", "塑料伞")]
    public void EachLanguageShowsItsOwnTexts(string lang, string stage, string howto, string hint, string answer, string item)
    {
        // All three hints are unlocked in turn so the answer text is filled. Only its opening is
        // given for each language, hence StartsWith.
        Run("--lang " + lang, ToStage1, "wait 2", "click menuButton", "call HintManager showHintMovie 1", "wait 1",
            "call HintManager showHintMovie 2", "wait 1", "call HintManager showHintMovie 3", "wait 1");
        Assert.Equal((stage, howto, hint), (Text("stageText"), Text("howtoText"), Text("hintTexts0")));
        Assert.StartsWith(answer, Text("answerText"));
        Then("scene items", "call ItemLibraryManager onTapItem 0");
        Assert.Equal(item, Text("itemName"));
    }
}
