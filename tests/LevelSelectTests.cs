/*
 * Tests for the level-select screen and its buttons: medals, unlocking, the two locked last
 * levels, paying to play, scrolling the list and the navigation scenes. Each test sets saved
 * values with "pref", adds objects with their scripts, runs frames and touches through Run, then
 * checks the printed output or the state the scripts left. Saved values are written before the
 * levels are added, so that the levels can read them when frames run. Static counters such as
 * LevelUnlock.levelsunlocked, Play.level and goldsilverbronze.nexton carry the results between
 * scripts.
 */
using UnityEngine;
using Xunit;

public class LevelSelectTests : Session
{
    /// <summary>
    /// Medal thresholds shared by the ordinary levels; the first test places a best of 120 at gold,
    /// 105 at silver and 80 at bronze, so bronze and gold are reached at their exact values.
    /// </summary>
    const string Bands = "goldscore=120 silverscore=100 bronzescore=80";

    /// <summary>
    /// Level n reads its best from the saved value "Ln", which is the key the tests set with "pref
    /// Ln".
    /// </summary>
    void AddLevel(int level) => Run($"add Level{level} LevelScript level={level} levelrecord=L{level} {Bands}");

    [Fact]
    public void LevelsUnlockByScoresFromBronzeUpAndShowTheirMedals()
    {
        // Only levels 1 to 3 have a saved best: 120 (gold), 105 (silver) and 80 (bronze); level 4
        // onward has none.
        Run("pref L1 120", "pref L2 105", "pref L3 80", "add Unlock LevelUnlock");
        for (int level = 1; level <= 5; level++) AddLevel(level);
        // Level 19 has thresholds of 300 and no best, and is expected to stay locked.
        Run("add Level19 LevelScript level=19 levelrecord=L19 goldscore=300 silverscore=300 bronzescore=300", "frame 12");

        Assert.Equal("Level1.completegold", Texture("Level1"));
        Assert.Equal(Color.yellow, Script<LevelScript>("Level1").circletext.color);
        Assert.Equal("Level2.completesilver", Texture("Level2"));
        Assert.Equal(Color.gray, Script<LevelScript>("Level2").circletext.color);
        Assert.Equal("Level3.completebronze", Texture("Level3"));
        // Level 4 is open because level 3 reached bronze, but it shows the plain texture because
        // it has no best of its own; level 5 follows a level with no bronze, so it is locked.
        Assert.Equal("Level4.normal", Texture("Level4"));
        Assert.Equal(Color.cyan, Script<LevelScript>("Level4").circletext.color);
        Assert.Equal("Level5.lockedlevel", Texture("Level5"));
        Assert.Equal("", Script<LevelScript>("Level5").circletext.text);
        Assert.True(Script<LevelScript>("Level19").locked);
        // Levels 1 to 4 are open, giving 4, and only level 1 is gold, giving 1.
        Assert.Equal(4, LevelUnlock.levelsunlocked);
        Assert.Equal(1, LevelUnlock.levelsunlockedongold);

        // A touch on the locked level 5 changes nothing: Play.level keeps the 4 it already holds,
        // and no detail panel is asserted.
        Run("touch Ended Level5", "frame");
        Assert.Equal(4, Play.level);
        Assert.Contains("Level2.leveldetail plays animation LevelDetail", Run("touch Ended Level2", "frame"));
        Assert.Equal(2, Play.level);
        var level2 = Script<LevelScript>("Level2");
        Assert.Equal("Best:105", level2.ScoreGuiText.text);
        // The detail view of a silver level shows the gold target, and its disk texture is the
        // silver one.
        Assert.Equal("GOLD  >>120", level2.goldgui.text);
        Assert.Equal("Level2.silverdisk", level2.golddiskguitexture.texture.name);
    }

    [Fact]
    public void EighteenGoldsOpenTheLastTwoLevelsAndRemoveTheirLock()
    {
        // The Lock object covers levels 19 and 20 until enough golds exist.
        Run("add Unlock LevelUnlock", "add Lock Last2levels");
        for (int level = 1; level <= 18; level++)
        {
            // All 18 ordinary levels get a best of 120, which is gold by Bands.
            Run($"pref L{level} 120");
            AddLevel(level);
        }
        Run("add Level19 LevelScript level=19 levelrecord=L19 goldscore=300 silverscore=300 bronzescore=300",
            "add Level20 LevelScript level=20 levelrecord=L20 goldscore=300 silverscore=300 bronzescore=300", "frame 21");

        Assert.False(Script<LevelScript>("Level19").locked);
        Assert.False(Script<LevelScript>("Level20").locked);
        // host.Find throwing ArgumentException is how these tests check that an object is gone;
        // here the lock removes itself once 18 golds are counted.
        Assert.Throws<System.ArgumentException>(() => host.Find("Lock"));
    }

    [Fact]
    public void LastTwoLevelsLockShowsItsMessageUntilATouchElsewhere()
    {
        Run("add Unlock LevelUnlock", "add Lock Last2levels", "frame 21");
        Assert.Contains("Lock.message plays its animation", Run("touch Ended Lock", "frame"));
        Run("touch Began Lock", "frame");
        // A local x scale of 0.08 means the message is shown; a later touch Began outside the lock
        // sets it to 0.
        Assert.Equal(0.08f, host.Find("Lock.message").transform.localScale.x);
        Run("touch Began 5 5", "frame");
        Assert.Equal(0f, host.Find("Lock.message").transform.localScale.x);
    }

    [Fact]
    public void PlayTakesThreeDiamondsAndLoadsTheChosenLevel()
    {
        // Play.level is set in the test body, after the Session constructor has reset every static
        // field.
        Play.level = 7;
        Run("pref diamonds 5", "add Play Play", "frame");
        var paid = Run("Play OnMouseDown", "frame 5");
        Assert.Contains("Play.AnimToPlay plays animation PlayCostAnim", paid);
        Assert.Contains("Play.AnimToPlay2 plays animation fadebgreverse", paid);
        // Five diamonds minus the price of three leaves 2; the scene loads only one frame after
        // the paying animations.
        Assert.Equal(2, PlayerPrefs.GetInt("diamonds"));
        Assert.DoesNotContain("Scene", paid);
        Assert.Contains("Scene 7 loaded", Run("frame"));
        Assert.Equal(7, Application.loadedLevel);

        // With 2 diamonds the play is refused: the refusal animation plays, no scene loads and the
        // count stays at 2.
        var refused = Run("Play OnMouseDown", "frame 10");
        Assert.Contains("Play.AnimToPlay3 plays its animation", refused);
        Assert.DoesNotContain("Scene", refused);
        Assert.Equal(2, PlayerPrefs.GetInt("diamonds"));
    }

    [Fact]
    public void LevelListScrollsByDragsOverTheShopUntilAnEnd()
    {
        Run("add List PlayMenuScrollScript", "frame");
        var list = host.Find("List").transform;
        var start = list.position.x;
        // A drag of 60 over the shop area moves the list by 0.1, while the same drag at 5 5,
        // outside it, moves nothing.
        Run("touch Moved List.guishop 60 0", "frame");
        Assert.Equal(start + 0.1f, list.position.x, 4);
        Run("touch Moved 5 5 60 0", "frame");
        Assert.Equal(start + 0.1f, list.position.x, 4);

        // Touching the "endup" collider blocks further upward drags; the drag of -120 then moves
        // the list by 0.2 down, to start minus 0.1.
        Run("List OnCollisionEnter2D endup", "touch Moved List.guishop 60 0", "frame");
        Assert.Equal(start + 0.1f, list.position.x, 4);
        Run("touch Moved List.guishop -120 0", "frame");
        Assert.Equal(start - 0.1f, list.position.x, 4);
        Run("List OnCollisionEnter2D enddown", "touch Moved List.guishop -60 0", "frame");
        Assert.Equal(start - 0.1f, list.position.x, 4);
        // Leaving "enddown" lets the next drag of 60 move the list back up by 0.1, to the start.
        Run("List OnCollisionExit2D enddown", "touch Moved List.guishop 60 0", "frame");
        Assert.Equal(start, list.position.x, 4);
    }

    [Fact]
    public void NavigationButtonsLoadTheirScenes()
    {
        Run("add Exit Exit", "add Back GoToPlayScene", "add Next Next", "frame");
        Assert.Contains("Scene Menu loaded", Run("Exit OnMouseDown"));
        Assert.Contains("Scene PlayMenuScene loaded", Run("Back OnMouseDown"));

        // Next loads a scene only while goldsilverbronze.nexton is true; with it false, nothing is
        // printed.
        goldsilverbronze.nexton = false;
        Assert.Equal("", Run("Next OnMouseDown"));
        goldsilverbronze.nexton = true;
        Assert.Contains("Scene PlayMenuScene loaded", Run("Next OnMouseDown"));
    }
}
