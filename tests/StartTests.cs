/*
 * Tests the game's start through scripted commands run by the Play base, checking the output text
 * those commands return along with player prefs, time scale, scene index and scene objects. The
 * splash must set up ads, sign in and load scene 1. The first play grants its gift only once. A
 * tap unfreezes time, and swipes or keys step and turn the cube.
 */
using GooglePlayGames;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The splash, the first play, starting the run and moving.
public class StartTests : Play
{
    [Fact]
    public void SplashRequestsAdsSignsInAndLoadsLevel1()
    {
        // The waits are split so the test sees scene 0 still showing after five seconds, then
        // sign-in and scene 1 after four more.
        var output = Start("wait 5");
        Assert.Contains("Admofi plugin: init YOUR_AD_UNIT_ID_1,YOUR_AD_UNIT_ID_2,YOUR_AD_UNIT_ID_3,YOUR_AD_UNIT_ID_4,YOUR_AD_UNIT_ID_5", output);
        foreach (var placement in new[] { "START", "PAUSE", "RESULT1", "RESULT2", "RESULT3" })
            Assert.Contains("AdmofiAndroid: onAdmAdLoadedEvent fired with appIDAD_PLACEMENT_" + placement, output);
        Assert.Contains("sound: clipsplash", output);
        Assert.Equal("gamesplash", GameObject.Find("splash").GetComponent<splashScript>().image.overrideSprite.name);
        Assert.Equal(0, Application.loadedLevel);
        output = Run("wait 4");
        Assert.Contains("Play Games: signed in as local player", output);
        Assert.True(PlayGamesPlatform.Instance.IsAuthenticated());
        Assert.Equal(1, Application.loadedLevel);
    }

    [Fact]
    public void FirstPlayGivesTheGiftOnceAndShowsTheStartAd()
    {
        var output = Level1("wait 1.1");
        Assert.Contains("gotText: First Time Play GIft $500.", output);
        Assert.Contains("coins: 500", output);
        Assert.Equal(new[] { 5, 5, 1, 1 }, new[] { PlayerPrefs.GetInt("powerdef1"), PlayerPrefs.GetInt("powerdef2"), PlayerPrefs.GetInt("bombcount"), PlayerPrefs.GetInt("timercount") });
        Assert.Contains("AdmofiAndroid: onAdmCompletedEvent fired with appIDAD_PLACEMENT_START", output);
        // Storing 20 coins before the replay lets the later check show the saved value is kept and
        // no second 500 gift is added.
        PlayerPrefs.SetInt("coins", 20);
        output = Run("click RePlay", "wait 1");
        Assert.DoesNotContain("First Time", output);
        Assert.Equal("20", Text("coins"));
    }

    [Fact]
    public void TapStartsTheRun()
    {
        Level1();
        // Time stays frozen at scale 0 until the first tap sets it to 1.
        Assert.Equal(0, Time.timeScale);
        var output = Run("tap");
        Assert.Equal(1, Time.timeScale);
        Assert.Contains("cube: (1, 1, 0) heading 0", output);
        Assert.Contains("Score: 1", output);
        Assert.True(Count("ladder") > 0);
        // Every ladder present after the starting tap must sit at x of 13 or more.
        Assert.All(Engine.Objects.FindAll(o => o.tag == "ladder"), l => Assert.True(l.transform.position.x >= 13));
    }

    [Fact]
    public void SwipesAndKeysMoveAndTurnTheCube()
    {
        Level1("tap");
        var ladders = Count("ladder");
        // Swipe up raises x and y by one each and spawns more ladders. Left and right shift z and
        // set the heading to -90 or 90.
        Assert.Contains("cube: (2, 2, 0) heading 0", Run("swipe up"));
        Assert.True(Count("ladder") > ladders);
        Assert.Contains("cube: (2, 2, 1) heading -90", Run("swipe left"));
        Assert.Contains("cube: (2, 2, 0) heading 90", Run("swipe right"));
        Assert.Contains("cube: (1, 1, 0) heading 180", Run("swipe down"));
        // A fresh level run lets the key steps start from the same position the swipes did.
        Level1("tap");
        Assert.Contains("cube: (2, 2, 0) heading 0", Run("key up"));
        Assert.Contains("cube: (2, 2, 1) heading -90", Run("key left"));
        Assert.Contains("cube: (2, 2, 0) heading 90", Run("key right"));
        Assert.Equal(new Vector3(2, 2, 0), Cube.transform.position);
        Assert.Contains("cube: (1, 1, 0) heading 180", Run("key down"));
    }
}
