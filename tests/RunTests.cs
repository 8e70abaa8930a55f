/*
 * Checks what happens during a run of level1, from hints and score to the camera's catch, result
 * ads, spawns, coins, enemies and the fade. Expected positions follow from the cube starting at
 * the origin, with each tap or swipe up moving it one unit up in x and y and adding one to the
 * score, so a tap and one swipe up put it on (2, 2, 0) with score 2.
 */
using GooglePlayGames;
using UnityEngine;
using Xunit;

// Hints, score, the camera's chase, the run's end, level content, coins, enemies and the fade.
public class RunTests : Play
{
    [Fact]
    public void TutorialHintsShowOnceAtTwoFourAndSix()
    {
        // The left hint shows at score 2 and the right one at 4, each saving its flag; by 6 both
        // are gone, and after a replay the saved flags keep them away.
        var output = Level1("tap", "swipe up");
        Assert.Contains("tut: swipe left to move left", output);
        Assert.Contains("tut: swipe right to move right", Run("swipe up", "swipe up"));
        Assert.Equal(1, PlayerPrefs.GetInt("tutleft"));
        Run("swipe up", "swipe up");
        Assert.Equal("", Text("tut"));
        Assert.Equal(1, PlayerPrefs.GetInt("tutright"));
        Assert.Equal(new[] { 0f, 0f }, new[] { GameObject.Find("swipeleft").GetComponent<CanvasGroup>().alpha, GameObject.Find("swiperight").GetComponent<CanvasGroup>().alpha });
        output = Run("click RePlay", "tap", "swipe up", "swipe up", "swipe up");
        Assert.DoesNotContain("swipe left to move left", output);
        Assert.DoesNotContain("swipe right to move right", output);
    }

    [Fact]
    public void TopScoreKeepsTheBestAndMarksIt()
    {
        var output = Level1("tap", "swipe up", "swipe up");
        Assert.Contains("Score: 3", output);
        Assert.Contains("TopScore: Top Score 3", output);
        Assert.DoesNotContain("sound: highAudio", output);
        // Swipe down and waiting end the run; the topscore marker then stands at (3, 3, 0), the
        // square where 3 was reached.
        Run("swipe down", "wait 6", "click RePlay", "wait 0.1");
        Assert.Equal(3, PlayerPrefs.GetInt("topscore"));
        Assert.Equal(new Vector3(3, 3, 0), GameObject.FindGameObjectWithTag("topscore").transform.position);
        // highAudio plays only on passing the old best: not at 3, which only ties it, and once for
        // 4 and 5 together.
        output = Run("tap", "swipe up", "swipe up");
        Assert.DoesNotContain("sound: highAudio", output);
        output = Run("swipe up", "swipe up");
        Assert.Single(System.Text.RegularExpressions.Regex.Matches(output, "sound: highAudio"));
        Assert.Equal(5, PlayerPrefs.GetInt("topscore"));
    }

    [Fact]
    public void CameraDriftsAndCatchesTheCubeWithinNine()
    {
        Level1("tap");
        // The camera gains 1 in x per second. Within 4 more seconds it catches the cube at x 1
        // while less than 9 behind, flattens it to 0.1 in x, makes one blast and stops with dir 0.
        var x = Camera.transform.position.x;
        Run("wait 1");
        Assert.Equal(x + 1, Camera.transform.position.x, 1);
        var output = Run("wait 3");
        Assert.Contains("Main Camera: camerashake", output);
        Assert.Contains("sound: die", output);
        Assert.True(Camera.transform.position.x + 9 > 1);
        Assert.Equal(0.1f, Cube.transform.localScale.x);
        Assert.Single(Engine.Objects.FindAll(o => o.name == "blast"));
        Assert.Equal(0, Camera.GetComponent<CameraFollow>().dir);

        // Caught stepping down into the camera: the catch stays caught, with one blast and one death.
        output = Level1("tap", "swipe up", "swipe up", "swipe up", "wait 4.3", "swipe down");
        Assert.Single(System.Text.RegularExpressions.Regex.Matches(output, "sound: die"));
        Assert.Single(Engine.Objects.FindAll(o => o.name == "blast"));
    }

    [Fact]
    public void CameraSpeedsUpFifteenBehind()
    {
        Level1("tap");
        // With the cube at x 1, x -16 is 17 behind, past 15, so the ten 0.02 s frames add 10 ×
        // 0.07 = 0.7; at -13.9, 14.9 behind, they add the normal 10 × 0.02.
        Camera.transform.position = new Vector3(-16, -16, 8);
        Run("wait 0.2");
        Assert.Equal(-16 + 10 * 0.07f, Camera.transform.position.x, 3);
        Camera.transform.position = new Vector3(-13.9f, -13.9f, 8);
        Run("wait 0.2");
        Assert.Equal(-13.9f + 10 * 0.02f, Camera.transform.position.x, 3);
    }

    [Fact]
    public void RunOverShowsTheResultMenuAdsInTurnAndReportsTheBest()
    {
        // Activation lets the result menu report to Play Games. The first run ends at score 2 with
        // RESULT1 and no rate prompt; with ratecount 3 the next run over shows it.
        PlayGamesPlatform.Activate();
        var output = Level1("tap", "swipe up", "wait 6");
        foreach (var shown in new[] { "sound: die", "tapperANim: tappergo", "powerAnim: powergo", "resultAnim: resultmenucome", "giftAnim: giftcome", "appIDAD_PLACEMENT_RESULT1", "Play Games: score 2 reported to LEADERBOARD_ID" })
            Assert.Contains(shown, output);
        Assert.DoesNotContain("rateus", output);
        Assert.Equal(0, Time.timeScale);
        PlayerPrefs.SetInt("ratecount", 3);
        // This run scores 1, below the best, so nothing is reported; time stops between 4.5 and 5
        // s after the tap, and later runs show RESULT3, then RESULT1 again.
        output = Run("click RePlay", "tap", "wait 4.5");
        Assert.Contains("appIDAD_PLACEMENT_RESULT2", output);
        Assert.Contains("rateanim: rateus", output);
        Assert.DoesNotContain("reported", output);
        Assert.Equal(1, Time.timeScale);
        Run("wait 0.5");
        Assert.Equal(0, Time.timeScale);
        Assert.Contains("appIDAD_PLACEMENT_RESULT3", Run("click RePlay", "tap", "wait 5"));
        Assert.Contains("appIDAD_PLACEMENT_RESULT1", Run("click RePlay", "tap", "wait 5"));
    }

    [Fact]
    public void LadderMarkersSpawnAndTheCameraRemovesWhatItPasses()
    {
        // After one step, a Ladder1 at (8, 8, 0) has made exactly one coin or enemy with x from 8
        // to 9. Things at the camera's x go within 0.5 s, and a blast removes itself between 1.9
        // and 2.1 s.
        Level1("tap");
        var ladder = Scene<LevelGeneration>().Ladder1;
        Spawn(ladder, 8, 8, 0);
        Run("swipe up");
        var spawned = Engine.Objects.FindAll(o => o.tag == "coins" || o.tag == "enemy");
        Assert.Single(spawned);
        Assert.InRange(spawned[0].transform.position.x, 8, 9);
        var x = Camera.transform.position.x;
        var passed = new[] { Spawn(ladder, x, x, 0), Spawn(Creater.coins, x, x, 3), Spawn(Creater.Enemy1, x, x - 1, -3), Spawn(Creater.Enemy5, x, x, 0) };
        Run("wait 0.5");
        Assert.All(passed, o => Assert.DoesNotContain(o, Engine.Objects));
        Spawn(Camera.GetComponent<CameraFollow>().blast, 5, 5, 5);
        Run("wait 1.9");
        Assert.NotNull(GameObject.Find("blast"));
        Run("wait 0.2");
        Assert.Null(GameObject.Find("blast"));
    }

    [Fact]
    public void SteppingOntoACoinCollectsIt()
    {
        Level1("tap");
        Spawn(Creater.coins, 2, 2, 0);
        var output = Run("swipe up");
        Assert.Contains("coins: 501", output);
        Assert.Contains("sound: coinscollect", output);
        Assert.NotNull(GameObject.Find("chamak"));
        Assert.Equal(0, Count("coins"));
    }

    [Fact]
    public void EachEnemyEndsTheRunItsWay()
    {
        Level1("tap");
        // Enemy1 one below the landing square flattens the cube to 0.2 in y and stops it; Enemy2
        // at y 0.7 pins the cube there at scale (1, 0.1, 2); Enemy5 on the square blackens and
        // shrinks it, removes itself and stops the camera.
        Spawn(Creater.Enemy1, 2, 1, 0);
        var output = Run("swipe up");
        Assert.Contains("sound: die2", output);
        Assert.Equal(new Vector3(1, 0.2f, 1), Cube.transform.localScale);
        Assert.True(Cube.GetComponent<cubamove>().donotmove);
        Assert.Contains("sound: die", output);

        Level1("tap");
        Spawn(Creater.Enemy2, 2, 0.7f, 0);
        output = Run("swipe up");
        Assert.Equal(new Vector3(1, 0.1f, 2), Cube.transform.localScale);
        Assert.Equal(new Vector3(2, 0.7f, 0), Cube.transform.position);
        Assert.Contains("Main Camera: camerashake", output);

        Level1("tap");
        Spawn(Creater.Enemy5, 2, 2, 0);
        output = Run("swipe up");
        Assert.Contains("sound: bombClip", output);
        Assert.Equal(Color.black, Cube.GetComponentInChildren<Renderer>().material.color);
        Assert.Equal(0.1f, Cube.transform.localScale.x);
        Assert.Equal(0, Count("enemy5"));
        Assert.NotNull(GameObject.Find("blast"));
        Assert.Equal(0, Camera.GetComponent<CameraFollow>().dir);
    }

    [Fact]
    public void Enemy1HopsDownWatchesTheCubeAndEnemiesCallAgain()
    {
        Level1("tap");
        // Enemy1 at (10, 9, 4) hops one unit down in x and y within 2 s and turns its eye; in the
        // next 15 s hmm plays twice and skater once, so the calls repeat.
        var enemy = Spawn(Creater.Enemy1, 10, 9, 4);
        Spawn(Creater.Enemy3, 12, 10.7f, 0);
        var output = Run("wait 2");
        Assert.Equal(new Vector3(9, 8, 4), enemy.transform.position);
        Assert.Contains("enemy1: enemy1move", output);
        Assert.NotEqual(0, enemy.transform.FindChild("enemy1").FindChild("eye").rotation.eulerAngles.y);
        output = Run("wait 15");
        Assert.Equal(2, System.Text.RegularExpressions.Regex.Matches(output, "sound: hmm").Count);
        Assert.Single(System.Text.RegularExpressions.Regex.Matches(output, "sound: skater"));
    }

    [Fact]
    public void FadeCanvasGoesFromOneToZeroOverTwoSeconds()
    {
        // The fade runs while time waits at 0 after the reload: alpha is near half after 1.1 s and
        // 0 after 2.2 s.
        Level1("click RePlay");
        var fade = GameObject.Find("canvasFadder").GetComponent<CanvasGroup>();
        Run("wait 1.1");
        Assert.Equal(0.5f, fade.alpha, 1);
        Run("wait 1.1");
        Assert.Equal(0, fade.alpha);
    }
}
