/*
 * Checks buying, upgrading and unlocking in the shop and using the five powers, through button
 * clicks and the PlayerPrefs keys they change: coins, and for each power its name plus count,
 * level or lock. Rich and Unlock write those keys directly to reach a state quickly. Power reads
 * the current scene's PowerButton so its fields can be checked, once by reflection on the field
 * named power plus upgrade.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// Buying, upgrades and unlocks, and the five powers.
public class ShopTests : Play
{
    /// <summary>
    /// It is looked up on each use, so it follows the PowerButton of the scene loaded by the latest
    /// RePlay.
    /// </summary>
    static PowerButton Power { get { return Scene<PowerButton>(); } }

    static int Named(string name) { return Engine.Objects.Count(o => o.name == name); }

    // Level1 with these coins and every power unlocked, as the shop would leave it.
    static void Rich(int coins)
    {
        Level1();
        PlayerPrefs.SetInt("coins", coins);
        foreach (var key in new[] { "warriorlock", "banglock", "armorlock" }) PlayerPrefs.SetInt(key, 1);
        // RePlay reloads the level, so the new scene is built with the coins and unlock keys just
        // written.
        Run("click RePlay", "wait 0.1");
    }

    [Fact]
    public void ShopSellsAtItsPrices()
    {
        Rich(2000);
        Assert.Contains("shopAnim: shopcome", Run("click shopButton"));
        // Prices are bomb 100, warrior 200, bang 300, timer 75 and armor 400; each buy takes its
        // price and adds one to that power's count, both read fresh before each click.
        foreach (var item in new[] { "bomb:100", "warrior:200", "bang:300", "timer:75", "armor:400" })
        {
            var parts = item.Split(':');
            int coins = PlayerPrefs.GetInt("coins"), count = PlayerPrefs.GetInt(parts[0] + "count");
            var output = Run("click " + parts[0] + "buybutton");
            Assert.Equal(coins - int.Parse(parts[1]), PlayerPrefs.GetInt("coins"));
            Assert.Equal(count + 1, PlayerPrefs.GetInt(parts[0] + "count"));
            Assert.Contains("sound: buyaudio", output);
        }
        Assert.Contains("shopAnim: shopgo", Run("click shopBack"));
    }

    [Fact]
    public void TooFewCoinsAndLockedItemsBuyNothing()
    {
        Level1();
        // 74 coins is one short of the timer's 75, so the click only shows the low balance note
        // and timercount stays at its starting 1; locked buy buttons take nothing even with 5000.
        PlayerPrefs.SetInt("coins", 74);
        Assert.Contains("lowbalanceanim: earncoinscomengo", Run("click timerbuybutton"));
        Assert.Equal(1, PlayerPrefs.GetInt("timercount"));
        PlayerPrefs.SetInt("coins", 5000);
        foreach (var item in new[] { "warrior", "bang", "armor" })
        {
            Assert.Contains(item + "buy: not interactable", Run("click " + item + "buybutton"));
            Assert.Equal(0, PlayerPrefs.GetInt(item + "count"));
        }
        Assert.Equal(5000, PlayerPrefs.GetInt("coins"));
    }

    [Fact]
    public void UpgradesStepThroughThreeLevels()
    {
        // Each power here goes through 200, 400 and 600, 1200 in all, so 10000 ends at 5200. Timer
        // and armor store 7, 10 and then 15 in powerdef1 and powerdef2, and level 3 disables the
        // button and shows the upgraded sprite.
        Rich(10000);
        foreach (var power in new[] { "bomb", "timer", "armor", "warrior" })
        {
            var coins = PlayerPrefs.GetInt("coins");
            foreach (var price in new[] { 200, 400, 600 })
            {
                Assert.Equal("$" + price, Text(power + "Textupgradeprice"));
                Run("click " + power + "upgradebutton");
                Assert.Equal(coins -= price, PlayerPrefs.GetInt("coins"));
                if (power == "timer" || power == "armor")
                    Assert.Equal(price == 200 ? 7 : price == 400 ? 10 : 15, PlayerPrefs.GetInt(power == "timer" ? "powerdef1" : "powerdef2"));
            }
            Assert.Equal(3, PlayerPrefs.GetInt(power + "level"));
            var button = (UnityEngine.UI.Button)typeof(PowerButton).GetField(power + "upgrade").GetValue(Power);
            Assert.False(button.interactable);
            Assert.Same(Power.upgraded, button.image.overrideSprite);
        }
        Assert.Same(Power.star3, Power.bombstarimage.overrideSprite);
    }

    [Fact]
    public void UnlocksCostTheirPricesAndGiveOne()
    {
        Level1();
        // Unlocking costs 800 for armor, 400 for warrior and 600 for bang, 1800 in all; each
        // unlock gives lock 1, count 1 and a usable buy button, after which warrior's upgrade
        // shows $200 and bang's upgrade stays off.
        PlayerPrefs.SetInt("coins", 1800);
        Assert.Equal("$800", Text("armorTextupgradeprice"));
        Assert.Same(Power.unlock, Power.warriorupgrade.image.overrideSprite);
        Assert.Contains("unlockAnim: earncoinscomengo", Run("click armorupgradebutton"));
        Assert.Equal(1000, PlayerPrefs.GetInt("coins"));
        Run("click warriorupgradebutton");
        Assert.Equal(600, PlayerPrefs.GetInt("coins"));
        Assert.Contains("luckyplayer: earncoinscomengo", Run("click bangupgradebutton"));
        Assert.Equal(0, PlayerPrefs.GetInt("coins"));
        foreach (var power in new[] { "armor", "warrior", "bang" })
            Assert.Equal(new[] { 1, 1 }, new[] { PlayerPrefs.GetInt(power + "lock"), PlayerPrefs.GetInt(power + "count") });
        Assert.True(Power.warriorbuy.interactable && Power.armorbuy.interactable && Power.bangbuy.interactable);
        Assert.Equal("$200", Text("warriorTextupgradeprice"));
        Assert.False(Power.bangupgrade.interactable);
    }

    [Fact]
    public void TimerSlowsTheCameraForItsSeconds()
    {
        // The timer slows the camera from 0.02 to 0.008 per frame for 5 s: still slow at 4.9 and
        // back by 5.1. With the starting count of 1 spent, the next click shows the buy note.
        var output = Level1("tap", "click powerDefence1");
        var camera = Camera.GetComponent<CameraFollow>();
        Assert.Contains("sound: timeraudio", output);
        Assert.Equal(0.008f, camera.dir);
        Run("wait 4.9");
        Assert.Equal(0.008f, camera.dir);
        Run("wait 0.2");
        Assert.Equal(0.02f, camera.dir);
        Assert.Contains("infobuyAnim: infocome", Run("click powerDefence1"));
        Assert.Equal(0.02f, camera.dir);
    }

    // A locked power gives its info note, an unlocked one with none left the buy note; then it gets some.
    static void Unlock(string power, string method, int count)
    {
        // Lock 0 gives the info note, and lock 1 with count 0 gives the buy note; the count is set
        // last for the caller.
        Assert.Contains("infoAnim: infocome", Level1("click " + method));
        PlayerPrefs.SetInt(power + "lock", 1);
        Assert.Contains("infobuyAnim: infocome", Run("click " + method));
        PlayerPrefs.SetInt(power + "count", count);
    }

    [Fact]
    public void ArmorIsLockedThenBoughtThenShieldsTheCube()
    {
        // One armor object shields the cube: an Enemy3 in the way is destroyed with the bomb
        // sound, the cube keeps moving and the shield follows it to (2, 2, 0); the shield and the
        // disabled button both end within 4.5 s.
        Unlock("armor", "powerDefence2", 1);
        Run("tap", "click powerDefence2");
        Assert.Equal(1, Named("armor"));
        Assert.False(Power.pd2button.interactable);
        var enemy = Spawn(Creater.Enemy3, 2.5f, 1, 0);
        var output = Run("swipe up");
        Assert.DoesNotContain(enemy, Engine.Objects);
        Assert.Contains("sound: bombClip", output);
        Assert.False(Cube.GetComponent<cubamove>().donotmove);
        Assert.Equal(new Vector3(2, 2, 0), GameObject.Find("armor").transform.position);
        Run("wait 4.5");
        Assert.Equal(0, Named("armor"));
        Assert.True(Power.pd2button.interactable);
    }

    [Fact]
    public void WarriorsComeByLevelAndDestroyEnemies()
    {
        // Four uses at warrior levels 0 to 3 bring 5, 8, 11 and 17 warriors and spend all 4; once
        // play starts they move and destroy the Enemy2 at (3, 3, 0).
        Unlock("warrior", "powerAttack1", 4);
        var enemy = Spawn(Creater.Enemy2, 3, 3, 0);
        foreach (var level in new[] { 0, 1, 2, 3 })
        {
            PlayerPrefs.SetInt("warriorlevel", level);
            var before = Named("Warrior");
            Run("click powerAttack1");
            Assert.Equal(new[] { 5, 8, 11, 17 }[level], Named("Warrior") - before);
        }
        Assert.Equal(0, PlayerPrefs.GetInt("warriorcount"));
        Assert.Contains("body: warriormove", Run("tap", "wait 0.5"));
        Assert.DoesNotContain(enemy, Engine.Objects);
    }

    [Fact]
    public void BigBangIsLockedThenBoughtThenBlasts()
    {
        // Bang shakes the camera, destroys the enemy at once and lifts the light to 8, which is
        // back at 1.3 within 0.4 s; its BigBang object lasts between 0.4 and 0.8 s.
        Unlock("bang", "cubaBang", 1);
        var enemy = Spawn(Creater.Enemy1, 4, 3, 2);
        var output = Run("tap", "click cubaBang");
        Assert.Contains("Main Camera: camerashake", output);
        Assert.Equal(8, Power.directional.intensity);
        Assert.DoesNotContain(enemy, Engine.Objects);
        Assert.NotNull(GameObject.Find("CubaBangflash"));
        Run("wait 0.4");
        Assert.Equal(1.3f, Power.directional.intensity);
        Assert.Equal(1, Named("BigBang"));
        Run("wait 0.4");
        Assert.Equal(0, Named("BigBang"));
    }

    [Fact]
    public void BombsComeByLevelAndTheirHintShowsPastSix()
    {
        // Bomb levels 0 to 3 drop 3, 4, 5 and 7 bombs and spend all 4; with none left the click
        // shows the buy note and sets stop on the hint's animator. In a new game the hint shows
        // only at score 7, and a bomb and an Enemy4 placed on it both go within 0.1 s.
        Level1();
        PlayerPrefs.SetInt("bombcount", 4);
        foreach (var level in new[] { 0, 1, 2, 3 })
        {
            PlayerPrefs.SetInt("bomblevel", level);
            var before = Named("bomb");
            Run("click bombAttack");
            Assert.Equal(new[] { 3, 4, 5, 7 }[level], Named("bomb") - before);
        }
        Assert.Contains("infobuyAnim: infocome", Run("click bombAttack"));
        Assert.True(Power.bombtutAnim.bools["stop"]);

        var output = Level1("tap", "swipe up", "swipe up", "swipe up", "swipe up", "swipe up");
        Assert.DoesNotContain("bombtutAnim: shoptut", output);
        Assert.Contains("bombtutAnim: shoptut", Run("swipe up"));
        Run("click bombAttack");
        var bomb = Engine.Objects.First(o => o.name == "bomb");
        var enemy = Spawn(Creater.Enemy4, bomb.transform.position.x, bomb.transform.position.y, bomb.transform.position.z);
        Run("wait 0.1");
        Assert.DoesNotContain(enemy, Engine.Objects);
        Assert.DoesNotContain(bomb, Engine.Objects);
    }
}
