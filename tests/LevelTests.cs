/*
 * Tests for the in-level scripts: the player's death and shield, ground and slope movement, nitro
 * and brake settings, coins, the score and medals after a run, the restart and upgrade buttons,
 * the camera and the disc colours. Each test builds objects through Run, sends collision, trigger,
 * touch and key commands, and checks the output or the fields the scripts set. Several results
 * travel through static fields (Movement.dead, ProgresBar.shildready and triggered,
 * LevelHighScore.best, YesUpgradeButton.upgradable) and through saved values such as "L<level>",
 * "coins", "diamonds", "ShildLvl" and "selectdisk". The Session constructor clears both before
 * each test.
 */
using UnityEngine;
using Xunit;

public class LevelTests : Session
{
    [Fact]
    public void PlayerDiesOnAnEnemyWithoutAShieldAndRetryShowsLater()
    {
        Run("add Player Movement ProgresBar", "frame");
        var player = Script<Movement>("Player");
        // The shield-disable sound is expected to be the third entry of the player's sounds array.
        Assert.Same(player.sounds[2], player.shilddisable);

        // With no shield level set, the first enemy hit kills: a sound, the Dead animation, grey
        // boxes and a second texture on box 7.
        var hit = Run("Player OnTriggerEnter Enemy", "frame 6");
        Assert.True(Movement.dead);
        Assert.Contains("Player plays a sound", hit);
        Assert.Contains("Player.disc plays animation Dead", hit);
        Assert.Equal(Color.gray, player.box1.color);
        Assert.Equal("Player.box7tex2", player.box7.mainTexture.name);
        // The retry animation is not in the first six frames; it appears on the following frame.
        Assert.DoesNotContain("Player.retry", hit);
        Assert.Contains("Player.retry plays its animation", Run("frame"));
        // Once dead, a further enemy hit plays no Dead animation again.
        Assert.DoesNotContain("Dead", Run("Player OnTriggerEnter Enemy"));
    }

    [Fact]
    public void AnEnemyStillOverlappedCannotHitAgainAndTheEndStopsTheRun()
    {
        // An OnTriggerStay with the enemy comes before the enter, and that enter is expected not
        // to kill.
        Run("add Player Movement ProgresBar", "frame", "Player OnTriggerStay Enemy");
        Assert.DoesNotContain("Dead", Run("Player OnTriggerEnter Enemy", "frame 8"));
        Assert.False(Movement.dead);

        Run("Player OnTriggerExit Enemy");
        // After the exit, entering End finishes the run: dead is set and retry is shown at once,
        // while box 1 keeps cyan rather than the grey of an enemy death.
        Assert.Contains("Player.retry plays its animation", Run("Player OnTriggerEnter End"));
        Assert.True(Movement.dead);
        Assert.Equal(Color.cyan, Script<Movement>("Player").box1.color);
    }

    [Fact]
    public void GroundAndSlopesMoveThePlayer()
    {
        Run("add Player Movement ProgresBar", "frame");
        var player = Script<Movement>("Player");
        // Touching Ground plays the rotate animation and sets isgrounded until the collision
        // exits.
        Assert.Contains("Player.disc plays animation DiscRotate", Run("Player OnCollisionEnter Ground"));
        Assert.True(player.isgrounded);
        Run("Player OnCollisionExit Ground");
        Assert.False(player.isgrounded);

        Run("Player OnCollisionEnter inclinedplatform", "Player OnCollisionStay inclinedplatform");
        // Staying on an inclined platform gives an x velocity of 3, and the next frame moves the
        // player by 0.3.
        Assert.Equal(3f, Script<Rigidbody>("Player").velocity.x, 4);
        var x = host.Find("Player").transform.position.x;
        Run("frame");
        Assert.Equal(x + 0.3f, host.Find("Player").transform.position.x, 4);
    }

    [Fact]
    public void NitroIsOnOnlyOnItsLevels()
    {
        // Level 3 turns nitro and its light on; level 4 leaves both off, even on a new player
        // without ProgresBar.
        Run("level 3", "add Player Movement ProgresBar", "frame");
        Assert.True(Script<Movement>("Player").nitro);
        Assert.True(host.Find("Player.lighty").GetComponent<SpriteRenderer>().enabled);

        Run("level 4", "add Player2 Movement", "frame");
        Assert.False(Script<Movement>("Player2").nitro);
        Assert.False(host.Find("Player2.lighty").GetComponent<SpriteRenderer>().enabled);
    }

    [Fact]
    public void NumberKeysSetTheBrakeLevel()
    {
        // Number key 3 saves a brake level of 3.0.
        Run("add Player Movement ProgresBar", "frame", "key 3", "frame");
        Assert.Equal(3f, PlayerPrefs.GetFloat("BrakeLvl"));
        // Keys 4 and 0 in the same frame leave 0, so the last key read in a frame wins.
        Run("key 4", "key 0", "frame");
        Assert.Equal(0f, PlayerPrefs.GetFloat("BrakeLvl"));
    }

    [Fact]
    public void OlderPlayerScriptDiesTheSameWay()
    {
        // The h script is checked for the same death path as Movement: dead flag, Dead animation,
        // retry and grey box.
        var hit = Run("add Player h ProgresBar", "frame", "Player OnTriggerEnter Enemy", "frame 7");
        Assert.True(h.dead);
        Assert.Contains("Player.disc plays animation Dead", hit);
        Assert.Contains("Player.retry plays its animation", hit);
        Assert.Equal(Color.gray, Script<h>("Player").box5.color);
    }

    [Fact]
    public void ShieldAbsorbsHitsWhileReadyAndEveryOtherHitIsFree()
    {
        // Shield level 2 with disc 3 selected chooses the textures numbered 3; moving 5 and one
        // frame make the shield ready.
        Run("pref ShildLvl 2.0", "pref selectdisk 3", "add Player Movement ProgresBar", "frame", "move Player 5 0 0", "frame");
        var bar = Script<ProgresBar>("Player");
        Assert.Equal("Player.progressBarFull3", bar.progressBarFull.name);
        Assert.Equal("Player.shildactive3", ((Texture)bar.shild).name);
        Assert.True(ProgresBar.shildready);

        // First hit while ready: the shield absorbs it, progress drops to 0.5 and triggered is
        // set; each frame then adds 0.003 (0.5 to 0.503).
        Assert.Contains("Player.coolguianim plays its animation", Run("Player OnTriggerEnter Enemy"));
        Assert.Equal(0.5f, bar.progress, 4);
        Assert.True(ProgresBar.triggered);
        Run("frame");
        Assert.Equal(0.503f, bar.progress, 4);

        // The second hit is free: no animation plays, triggered is cleared, and progress keeps
        // rising to 0.506.
        Assert.DoesNotContain("coolguianim", Run("Player OnTriggerEnter Enemy", "frame"));
        Assert.False(ProgresBar.triggered);
        Assert.Equal(0.506f, bar.progress, 4);

        // The third hit uses up the shield, which switches to the inactive texture, still without
        // a death; the fourth hit kills.
        Run("Player OnTriggerEnter Enemy", "frame");
        Assert.False(ProgresBar.shildready);
        Assert.Equal("Player.shildinactive3", ((Texture)bar.shild).name);
        Assert.False(Movement.dead);
        Assert.Contains("Player.disc plays animation Dead", Run("Player OnTriggerEnter Enemy"));
    }

    [Fact]
    public void ShieldLevelZeroIsNeverReady()
    {
        // With no ShildLvl saved, 20 frames after moving 50 still leave the shield not ready, so
        // the first hit kills.
        Run("add Player Movement ProgresBar", "frame", "move Player 50 0 0", "frame 20");
        Assert.False(ProgresBar.shildready);
        Assert.Contains("Player.disc plays animation Dead", Run("Player OnTriggerEnter Enemy"));
    }

    [Fact]
    public void CoinsAreCountedAndRemovedByThePlayer()
    {
        // Two coin hits raise 10 to 12 in the saved value and the label; the enemy hit among them
        // adds nothing.
        Run("pref coins 10", "add Player Coins", "add Coin CoinDestroy", "frame");
        var picked = Run("Player OnTriggerEnter Coin", "Player OnTriggerEnter Coin", "Player OnTriggerEnter Enemy", "frame 2");
        Assert.Contains("Player plays sound Player.coinsound", picked);
        Assert.Equal(12, PlayerPrefs.GetInt("coins"));
        Assert.Equal("12", Script<Coins>("Player").coinstext.text);

        // A coin touched by an enemy stays (Find still succeeds); only the player removes it.
        Run("Coin OnTriggerEnter Enemy");
        host.Find("Coin");
        Run("Coin OnTriggerEnter Player");
        Assert.Throws<System.ArgumentException>(() => host.Find("Coin"));
    }

    [Fact]
    public void ObstaclePlaysWhenThePlayerEnters()
    {
        Run("add Wall Obstacle", "frame");
        // The obstacle ignores a coin and prints nothing; only the player starts its animation.
        Assert.Equal("", Run("Wall OnTriggerEnter Coin"));
        Assert.Contains("Wall plays its animation", Run("Wall OnTriggerEnter Player"));
    }

    [Fact]
    public void ScoreFollowsTheDistanceUpToGoldAndKeepsTheBest()
    {
        // Level 2 starts with a saved best of 30; the score is the Runner's distance from Start,
        // whose camera animator is disabled so the test can see when the script enables it.
        Run("level 2", "pref L2 30", "add Medals goldsilverbronze", "add Start", "add Runner",
            "add Score LevelHighScore punctzero=@Start player=@Runner", "frame");
        var score = Script<LevelHighScore>("Score");
        var camera = host.Find("Score.camara").GetComponent<Animator>();
        camera.enabled = false;
        Run("move Runner 100 0 0", "frame 2");
        // After moving 100, two frames give a score of 21, below the best of 30, so the saved best
        // and its label stay at 30.
        Assert.Equal(21, score.score);
        Assert.Equal("Score>>21", score.distancegui2.text);
        Assert.Equal(30, PlayerPrefs.GetInt("L2"));
        Assert.Equal("best>>30", score.recordgui.text);
        Assert.False(camera.enabled);

        Run("frame");
        // The score grows by 21 a frame, 21, 42, 63, and the saved best follows once it is passed;
        // at 63 the camera is enabled and given Scorepos 63.
        Assert.Equal(42, PlayerPrefs.GetInt("L2"));
        Run("frame");
        Assert.True(camera.enabled);
        Assert.Contains("Scorepos 63", camera.ToString());
        Run("frame 5");
        // Five more frames would give 168, but the score, saved best and LevelHighScore.best stop
        // at 120, level 2's gold value.
        Assert.Equal(120, score.score);
        Assert.Equal(120, PlayerPrefs.GetInt("L2"));
        Assert.Equal(120, LevelHighScore.best);
    }

    [Fact]
    public void MedalThresholdsFollowTheLevel()
    {
        // Each goldsilverbronze reads the current level once: level 3 gives gold 120 and bronze
        // 80, level 16 silver 150, level 20 bronze 300.
        Run("level 3", "add Medals goldsilverbronze", "frame", "level 16", "add Medals16 goldsilverbronze", "frame",
            "level 20", "add Medals20 goldsilverbronze", "frame");
        Assert.Equal("120", Script<goldsilverbronze>("Medals").goldTEXT.text);
        Assert.Equal("80", Script<goldsilverbronze>("Medals").bronzeTEXT.text);
        Assert.Equal(150, Script<goldsilverbronze>("Medals16").silver);
        Assert.Equal(300, Script<goldsilverbronze>("Medals20").bronze);
    }

    [Fact]
    public void TheBestDecidesTheMedalAfterDeathAndThePrizeComesOnce()
    {
        // A saved best of 120 on level 1 is gold, yet goldbool stays false until the player dies.
        Run("level 1", "pref L1 120", "add Player Movement ProgresBar", "add Medals goldsilverbronze PrizeString=P1",
            "add Score LevelHighScore player=@Player", "frame", "frame");
        Assert.False(Script<goldsilverbronze>("Medals").goldbool);

        var died = Run("Player OnTriggerEnter End", "frame");
        var medals = Script<goldsilverbronze>("Medals");
        Assert.True(medals.goldbool);
        // Gold lifts the medal panel to a local y of 0.03, plays prize and next, saves 1 under the
        // PrizeString key P1 and sets nexton.
        Assert.Equal(0.03f, host.Find("Medals").transform.localPosition.y, 4);
        Assert.Contains("Medals.prize plays its animation", died);
        Assert.Contains("Medals.next plays its animation", died);
        Assert.Equal(1, PlayerPrefs.GetInt("P1"));
        Assert.True(goldsilverbronze.nexton);
        // The prize animation is not repeated on a later frame.
        Assert.DoesNotContain("Medals.prize", Run("frame"));

        Assert.Contains("Scene PlayMenuScene loaded", Run("touch Began Medals.menu", "frame"));
    }

    [Fact]
    public void SilverBronzeOrAgainAfterDeath()
    {
        Run("level 1", "pref L1 105", "pref diamonds 3", "add Player Movement ProgresBar", "add Medals goldsilverbronze", "add Score LevelHighScore player=@Player",
            "frame", "Player OnTriggerEnter End", "frame");
        Assert.True(Script<goldsilverbronze>("Medals").silverbool);
        // A best of 105 gives silver with the panel at y -0.1; changing the saved best to 85
        // switches to bronze two frames later.
        Assert.Equal(-0.1f, host.Find("Medals").transform.localPosition.y, 4);

        Run("pref L1 85", "frame 2");
        Assert.True(Script<goldsilverbronze>("Medals").bronzebool);

        // Below bronze, at 50, the "again" animation plays on the second frame, and a touch
        // outside it loads no scene.
        Run("pref L1 50", "frame");
        var again = Run("frame");
        Assert.Contains("Medals.again plays its animation", again);
        Assert.DoesNotContain("Scene", Run("touch Began 5 5", "frame"));
    }

    [Fact]
    public void RestartPaysThreeDiamondsOrTogglesTheShop()
    {
        Run("level 6", "pref diamonds 7", "add Again Restart", "frame");
        // With 7 diamonds on level 6 the button shows the normal texture and the replay symbol.
        Assert.Equal("Again.NormalTexture", Texture("Again"));
        Assert.True(Script<Restart>("Again").againSymbol.enabled);
        // A second tap while the replay waits is not charged.
        var paid = Run("Again OnMouseDown", "frame 2", "Again OnMouseDown", "frame 8");
        Assert.Contains("Again.AnimToPlay plays animation PlayCostAnim2", paid);
        Assert.Equal(4, PlayerPrefs.GetInt("diamonds"));
        Assert.Contains("Scene 6 loaded", paid);

        // The reloaded scene: a new button, with too few diamonds now.
        Run("pref diamonds 1", "add Reloaded Restart", "frame");
        // With one diamond the same button becomes a get-diamonds button that opens and closes the
        // shop, and no diamonds are spent.
        Assert.Equal("Reloaded.GetDiamondsTexture", Texture("Reloaded"));
        Assert.False(Script<Restart>("Reloaded").againSymbol.enabled);
        Assert.Contains("Reloaded.AnimToPlay3 plays animation ShopOpen", Run("Reloaded OnMouseDown"));
        Assert.Equal("Reloaded.ClickedGetDiamondsTexture", Texture("Reloaded"));
        Assert.Contains("Reloaded.AnimToPlay3 plays animation ShopClose", Run("Reloaded OnMouseDown", "frame"));
        Assert.Equal(1, PlayerPrefs.GetInt("diamonds"));
    }

    [Fact]
    public void CameraFollowsThePlayerAndTheRunStartsAfterASecond()
    {
        // The player starts with Movement disabled, and Disableallcomp turns it back on with
        // gravity after ten frames.
        Run("level 7", "add Player Movement Disableallcomp enabled=false", "add Camera CamaraXfollow player=@Player",
            "add Trigger shildsound player=@Player", "add Label textmeshscript", "move Player 2 0 0", "frame");
        // The camera sits at player x plus 0.5 minus 0.2, and the shield trigger at player x minus
        // 0.2.
        Assert.Equal(host.Find("Player").transform.position.x + 0.5f - 0.2f, host.Find("Camera").transform.position.x, 4);
        Assert.Equal(host.Find("Player").transform.position.x - 0.2f, host.Find("Trigger").transform.position.x, 4);
        // On level 7 the label reads "7/20".
        Assert.Equal("7/20", Script<TextMesh>("Label").text);
        Assert.Contains("coll", Run("Trigger OnTriggerEnter Enemy"));

        Run("frame 9");
        Assert.False(Script<Movement>("Player").enabled);
        Run("frame");
        Assert.True(Script<Movement>("Player").enabled);
        Assert.True(Script<Rigidbody>("Player").useGravity);
    }

    [Fact]
    public void LevelColoursFollowTheSelectedDisc()
    {
        Run("add Colours SwitchLevelColor", "add Parts SwitchOtherParts", "add Hexagon hexagonsl", "frame");
        var parts = Script<SwitchOtherParts>("Parts");
        // With no disc selected the lose-shield colour is grey at half intensity and alpha 0.
        Assert.Equal(new Color(0.5f, 0.5f, 0.5f, 0), parts.loseshildgui.color);
        Run("Colours OnMouseDown");
        var colours = Script<SwitchLevelColor>("Colours");
        Assert.Equal("Colours.cyanplatform", colours.platform.mainTexture.name);
        Assert.Equal(Color.cyan, colours.beculet.color);

        // After selectdisk 5 and a click, the colours switch to the red set; the new
        // SwitchOtherParts picks red on its first frame.
        Run("pref selectdisk 5", "Colours OnMouseDown", "add Parts5 SwitchOtherParts", "frame");
        Assert.Equal("Colours.redwall2", colours.wall2.mainTexture.name);
        Assert.Equal("Colours.circleobstacle5", colours.circleobstaclemat.mainTexture.name);
        var parts5 = Script<SwitchOtherParts>("Parts5");
        Assert.Equal("Parts5.nitrored", parts5.nitromaterial.mainTexture.name);
        Assert.Equal(Color.red, parts5.shildmaterial.color);
        Assert.Equal(new Color(1, 0, 0, 0), parts5.loseshildgui.color);
        Assert.Equal(new Color(1, 0, 0, 0.5f), Script<GUITexture>("Hexagon").color);
    }

    [Fact]
    public void ShieldUpgradeAfterADeathRaisesTheLevelForItsPrice()
    {
        // End kills the player without a shield hit; two frames later the upgrade offer is
        // computed from 800 coins and shield level 2.
        Run("pref coins 800", "pref ShildLvl 2.0", "add Player Movement ProgresBar", "add Yes YesUpgradeButton coste=1",
            "add Upgrade UpgradeButton", "frame", "Player OnTriggerEnter End", "frame 2");
        var yes = Script<YesUpgradeButton>("Yes");
        // Price 500 at level 2, shown as "2/4"; 800 coins cover it, so the price is cyan and
        // upgradable is set.
        Assert.Equal(500, yes.price);
        Assert.Equal("2/4", yes.leveltext.text);
        Assert.True(YesUpgradeButton.upgradable);
        Assert.Equal(Color.cyan, yes.pricetext.color);

        Run("Upgrade OnMouseDown");
        Assert.Equal("Upgrade.ClickedTexture", Texture("Upgrade"));
        Run("Yes OnMouseDown");
        // Yes raises the shield to 3.0, takes 500 (800 to 300) and hides its animation object by
        // setting its x scale to 0.
        Assert.Equal(3f, PlayerPrefs.GetFloat("ShildLvl"));
        Assert.Equal(300, PlayerPrefs.GetInt("coins"));
        Assert.Equal(0f, yes.AnimToPlay.transform.localScale.x);

        Run("frame 2");
        // With 300 coins left the next level is not affordable: red price and the unavailable
        // texture.
        Assert.False(YesUpgradeButton.upgradable);
        Assert.Equal(Color.red, yes.pricetext.color);
        Assert.Equal("Upgrade.unavailable", Texture("Upgrade"));
        Run("touch Began Upgrade.no", "frame");
        Assert.Equal(0f, Script<UpgradeButton>("Upgrade").thewindow.transform.localScale.x);
    }

    [Fact]
    public void APrizeTapPlaysItAndShowsTheText()
    {
        Run("add Prizes Prize textprizestring=Gold!", "frame");
        // A touch away from the prize prints nothing; a touch Ended on prize2 plays it and writes
        // textprizestring into the text.
        Assert.Equal("", Run("touch Ended 5 5", "frame"));
        Assert.Contains("Prizes.prize2 plays its animation", Run("touch Ended Prizes.prize2", "frame"));
        Assert.Equal("Gold!", Script<Prize>("Prizes").textprize.text);
    }
}
