/*
 * Checks menus, pausing and quitting, sound, rating, the timed gift, the leaderboard and the ad
 * plugin's bridge by driving the game with Play's text commands and matching what it printed. Most
 * tests begin with Level1, then read engine statics such as Time.timeScale, PlayerPrefs and
 * Engine.quit, or component fields found through Scene<T>. Each Run returns only its own commands'
 * output, so a DoesNotContain covers just that batch.
 */
using System;
using System.Text.RegularExpressions;
using GooglePlayGames;
using UnityEngine;
using Xunit;
using admofisdk.hwagame.com;

// Menus, gift, leaderboard, ads and the plugin's classes.
public class MenuTests : Play
{
    [Fact]
    public void PauseStopsTimeShowsItsAdAndResumeRestores()
    {
        var output = Level1("tap", "click PauseButton");
        Assert.Contains("pauseAnim: resultmenucome", output);
        Assert.Equal(0, Time.timeScale);
        Assert.True(Scene<GameManager>().pausesystem);
        // Time.timeScale is 0 here, yet the pause ad still arrives: it is absent after 1.4 s of
        // waiting and present 0.2 s later, so its delay falls between 1.4 and 1.6 s.
        Assert.DoesNotContain("AD_PLACEMENT_PAUSE", Run("wait 1.4"));
        Assert.Contains("AdmofiAndroid: onAdmCompletedEvent fired with appIDAD_PLACEMENT_PAUSE", Run("wait 0.2"));
        output = Run("click resume");
        Assert.Contains("pauseAnim: resultmenu", output);
        Assert.Equal(1, Time.timeScale);
        Assert.False(Cube.GetComponent<cubamove>().donotmove);
    }

    [Fact]
    public void EscapeAndBackgroundPauseAndEscapeWhilePausedOrOverQuits()
    {
        // Escape during play pauses without quitting, and a second escape while paused quits; each
        // Level1 starts over with the quit flag false again.
        Level1("tap", "escape");
        Assert.Equal(0, Time.timeScale);
        Assert.False(Engine.quit);
        Run("escape");
        Assert.True(Engine.quit);

        Level1("tap", "background");
        Assert.Equal(0, Time.timeScale);
        Run("click resume", "background");
        Assert.Equal(0, Time.timeScale);

        // Five seconds without input ends the run, and escape then quits at once.
        Level1("tap", "wait 5");
        Assert.False(Engine.quit);
        Run("escape");
        Assert.True(Engine.quit);
    }

    [Fact]
    public void ReplayLoadsLevel1AgainAndKeepsWhatLasts()
    {
        // The run is ended first so that RePlay is clicked from the result menu. After the reload
        // the cube is back at the origin and time waits at 0 for a tap. The kept objects are the
        // same instances with an unchanged gift time, coins come from PlayerPrefs and only one
        // cuba exists.
        Level1("tap", "wait 5");
        var never = GameObject.FindGameObjectWithTag("never");
        var manager = GameObject.Find(typeof(AdmofiAndroidManager).ToString());
        var showTime = never.GetComponent<NeverDestroy>().showTime;
        PlayerPrefs.SetInt("coins", 77);
        var output = Run("click RePlay", "wait 0.1");
        Assert.Contains("cube: (0, 0, 0) heading 0", output);
        Assert.Equal(1, Application.loadedLevel);
        Assert.Equal(0, Time.timeScale);
        Assert.Same(never, GameObject.FindGameObjectWithTag("never"));
        Assert.Same(manager, GameObject.Find(typeof(AdmofiAndroidManager).ToString()));
        Assert.Equal(showTime, never.GetComponent<NeverDestroy>().showTime);
        Assert.Equal("77", Text("coins"));
        Assert.Equal(1, Count("cuba"));
    }

    [Fact]
    public void SettingsAndTutorialPanelsComeAndGo()
    {
        Assert.Contains("settingAnim: settingmenucome", Level1("click SettingButton"));
        Assert.Contains("resultAnim: resultmenucome", Run("click Skip"));
        Assert.Contains("tutAnim: tutcome", Run("click tutbutton"));
        Assert.Contains("tutAnim: tutgo", Run("click tutback"));
    }

    [Fact]
    public void SoundButtonTogglesSoundAndItsSprite()
    {
        Level1("click soundButton");
        Assert.True(AudioListener.pause);
        Assert.Same(Scene<MenuController>().soundOff, Scene<MenuController>().sound.image.overrideSprite);
        // With sound off the jump prints no sound line; the choice is saved as sound 1 and
        // outlives a reload, and switching back stores 0.
        Assert.DoesNotContain("sound:", Run("tap"));
        Run("click RePlay");
        Assert.True(AudioListener.pause);
        Assert.Equal(1, PlayerPrefs.GetInt("sound"));
        Assert.Contains("sound: jump", Run("click soundButton", "tap"));
        Assert.Same(Scene<MenuController>().soundOn, Scene<MenuController>().sound.image.overrideSprite);
        Assert.Equal(0, PlayerPrefs.GetInt("sound"));
    }

    [Fact]
    public void RateOpensTheStorePage()
    {
        var output = Level1("click ratebutton");
        Assert.Equal(4, PlayerPrefs.GetInt("ratecount"));
        Assert.Contains("open https://play.google.com/store/apps/details?id=com.PelsaTix.cubajumpcrossyladder", output);
    }

    [Fact]
    public void GiftComesAfterTheCountdownAndGivesCoins()
    {
        // 291 s, shown as 4 min 51 sec, matches a 300 second countdown less the 9 s that Level1
        // waits out.
        Assert.Contains("giftText: Free Gift in 4 min 51 sec", Level1());
        Assert.Contains("giftButton: not interactable", Run("click giftbutton"));
        // showTime sits on the object kept across loads; lowering it to 1.5 makes the gift ready
        // within the next second of play.
        GameObject.FindGameObjectWithTag("never").GetComponent<NeverDestroy>().showTime = 1.5f;
        var output = Run("tap", "wait 1");
        Assert.Contains("giftText: Collect your gift.", output);
        output = Run("click giftbutton");
        // The reward is random, so its amount is read from the message and checked against 40 to
        // 79 and against the new total of 500 plus it.
        var coins = int.Parse(Regex.Match(output, "Got (\\d+) coins.").Groups[1].Value);
        Assert.InRange(coins, 40, 79);
        Assert.Contains("coins: " + (500 + coins), output);
        Assert.Contains("giftText: Free Gift in 4 min 59 sec", output);
        Assert.Equal(1, PlayerPrefs.GetInt("ratecount"));
    }

    [Fact]
    public void GiftsCountUpToTheRatePrompt()
    {
        Level1();
        var menu = Scene<MenuController>();
        // Each gift adds one to ratecount up to 3, where it stops, and a 4, the value the rate
        // button sets, is left alone.
        foreach (var count in new[] { 1, 2, 3, 3 })
        {
            menu.giftbutton();
            Assert.Equal(count, PlayerPrefs.GetInt("ratecount"));
        }
        PlayerPrefs.SetInt("ratecount", 4);
        menu.giftbutton();
        Assert.Equal(4, PlayerPrefs.GetInt("ratecount"));
    }

    [Fact]
    public void LeaderboardReportsTheTopScoreAndShowsTheBoard()
    {
        // A tap and three swipes up score 4, which the button reports before showing the board;
        // afterwards the platform counts as signed in.
        Level1("tap", "swipe up", "swipe up", "swipe up");
        var output = Run("click leaderboardbutton");
        Assert.Contains("Play Games: score 4 reported to LEADERBOARD_ID", output);
        Assert.Contains("Play Games leaderboard LEADERBOARD_ID: best ", output);
        Assert.True(PlayGamesPlatform.Instance.IsAuthenticated());
    }

    [Fact]
    public void AdsReachThePluginAndItsAnswersReachTheHandlers()
    {
        Level1();
        var ads = Scene<Advertisement>();
        // Run with an action makes these calls directly under the same console capture; a
        // placement never requested answers with the no-ad event.
        var output = Run(() => { ads.AdShowresult2(); ads.AdShowpause(); AdmofiAndroid.showInterstitalAd("NOT_REQUESTED"); });
        Assert.Contains("Admofi plugin: interstitial AD_PLACEMENT_RESULT2 shown", output);
        Assert.Contains("AdmofiAndroid: onAdmCompletedEvent fired with appIDAD_PLACEMENT_PAUSE", output);
        Assert.Contains("AdmofiAndroid: onAdmNoAdEvent fired with appIDNOT_REQUESTED", output);
    }

    [Fact]
    public void BannersAndPartnerIdReachThePlugin()
    {
        Level1();
        var output = Run(() =>
        {
            AdmofiAndroid.setpartnerid("partner");
            AdmofiAndroid.createBanner("banner", AdmofiAdPlacement.BottomCenter);
            AdmofiAndroid.hideBanner("banner", true);
            AdmofiAndroid.destroyBanner("banner");
        });
        Assert.Contains("Admofi plugin: partner id partner", output);
        Assert.Contains("Admofi plugin: banner banner at BottomCenter", output);
        Assert.Contains("Admofi plugin: banner banner hidden", output);
        Assert.Contains("Admofi plugin: banner banner destroyed", output);
    }

    [Fact]
    public void TestBehaviourSetsItsTapFlagOnATapOnly()
    {
        Level1();
        // The holder is added to the engine by hand so that its Test component gets input; only a
        // tap, not a swipe, sets tap.
        var holder = new GameObject("holder");
        var test = holder.AddComponent<Test>();
        Engine.Add(holder);
        Run("swipe up", "swipe left");
        Assert.False(test.tap);
        Run("tap");
        Assert.True(test.tap);
    }

    [Fact]
    public void UnsupportedAppStateClientThrowsWithItsMessage()
    {
        // Both calls throw with the message given to the constructor, and the constructor refuses
        // null.
        var client = new GooglePlayGames.Native.UnsupportedAppStateClient("no app state here");
        Assert.Equal("no app state here", Assert.Throws<NotImplementedException>(() => client.LoadState(1, null)).Message);
        Assert.Equal("no app state here", Assert.Throws<NotImplementedException>(() => client.UpdateState(1, new byte[1], null)).Message);
        Assert.Throws<ArgumentNullException>(() => new GooglePlayGames.Native.UnsupportedAppStateClient(null));
    }
}
