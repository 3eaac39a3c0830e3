/*
 * Tests for the main menu buttons: play, credits, movies, settings, exit, shop, app panel,
 * toolbox, score reset and the daily and timed counters. Each test adds the button objects, sends
 * clicks, touches and frames through Run and checks printed animations, loaded scenes, textures or
 * saved values. The play test traces the exact frame on which each delayed step happens. Credits
 * and Movies keep open-panel state that Playmenu reads, so the play button stays silent while
 * either panel is closing.
 */
using System;
using UnityEngine;
using Xunit;

public class MenuTests : Session
{
    [Fact]
    public void PlayButtonLoadsThePlayMenuAfterItsClips()
    {
        Run("add PlayButton Playmenu", "frame");
        // The click plays the sound and the first and third animations at once, but the clicked
        // texture appears only on the next frame.
        var pressed = Run("PlayButton OnMouseDown", "frame");
        Assert.Contains("PlayButton.playsound plays a sound", pressed);
        Assert.Contains("PlayButton.animation1 plays animation Playbuttonanimonclick", pressed);
        Assert.Contains("PlayButton.animation3 plays animation MenuCamara2", pressed);
        Assert.Null(Texture("PlayButton"));
        Run("frame");
        Assert.Equal("PlayButton.buttonclicked", Texture("PlayButton"));
        // The fade plays on the eighth frame after the click and the scene loads on the
        // thirteenth.
        Assert.DoesNotContain("fadebgreverse", Run("frame 6"));
        Assert.Contains("PlayButton.animation2 plays animation fadebgreverse", Run("frame"));
        Assert.DoesNotContain("Scene", Run("frame 4"));
        Assert.Contains("Scene PlayMenuScene loaded", Run("frame"));
    }

    [Fact]
    public void PlayButtonIsIgnoredWhileCreditsOrMoviesClose()
    {
        Run("add Panel", "add Credits CreditsScript animation1=@Panel", "add Movies MoviesButtonScript AnimToPlay=@Panel",
            "add PlayButton Playmenu animation1=@Panel", "frame", "Credits OnMouseDown", "Credits OnMouseDown");
        Assert.Equal("", Run("PlayButton OnMouseDown", "frame 20"));

        // The movies panel is opened and then closed by an outside touch; play is again expected
        // to stay silent.
        Run("Movies OnMouseDown", "frame 2", "touch Began 5 5", "frame");
        Assert.Equal("", Run("PlayButton OnMouseDown", "frame 20"));
    }

    [Fact]
    public void CreditsOpenOnClickAndCloseOnATouchOrASecondClick()
    {
        Run("add Credits CreditsScript", "frame");
        Assert.Contains("Credits.animation1 plays animation CreditsAnim", Run("Credits OnMouseDown"));
        Assert.Equal("Credits.ClickedTexture", Texture("Credits"));
        // An outside touch closes the credits and restores the normal texture.
        Assert.Contains("Credits.animation1 plays animation CreditsCloseAnim", Run("touch Began 5 5", "frame"));
        Assert.Equal("Credits.NormalTexture", Texture("Credits"));

        Run("Credits OnMouseDown", "frame");
        // A second click closes the panel too, but the clicked texture stays until four frames
        // later.
        Assert.Contains("CreditsCloseAnim", Run("Credits OnMouseDown"));
        Assert.Equal("Credits.ClickedTexture", Texture("Credits"));
        Run("frame 4");
        Assert.Equal("Credits.NormalTexture", Texture("Credits"));
    }

    [Fact]
    public void MoviesPanelClosesOnATouchOnlyAfterItOpened()
    {
        Run("add Movies MoviesButtonScript", "frame");
        Assert.Contains("Movies.AnimToPlay plays animation SettingsOpenAnim", Run("Movies OnMouseDown"));
        Assert.Equal("Movies.ClickedTexture", Texture("Movies"));
        // A touch in the frame right after opening does not close the movies panel; after one more
        // frame it does, and movies is cleared.
        Assert.DoesNotContain("MoviesCloseAnim", Run("touch Began 5 5", "frame"));
        Run("frame");
        Assert.Equal("Movies.NormalTexture", Texture("Movies"));
        Assert.Contains("Movies.AnimToPlay plays animation MoviesCloseAnim", Run("touch Began 5 5", "frame"));
        Assert.False(MoviesButtonScript.movies);
    }

    [Fact]
    public void SettingsOpenAndMarkStuffDoneUntilMouseUp()
    {
        Run("add Settings SettingsScript", "frame");
        // StuffDone is still false four frames after the click, set on the fifth, and cleared by
        // OnMouseUp.
        Assert.Contains("Settings.AnimToPlay plays animation SettingsOpenAnim", Run("Settings OnMouseDown", "frame 4"));
        var settings = Script<SettingsScript>("Settings");
        Assert.False(settings.StuffDone);
        Run("frame");
        Assert.True(settings.StuffDone);
        Run("Settings OnMouseUp");
        Assert.False(settings.StuffDone);
    }

    [Fact]
    public void ExitQuitsHalfASecondAfterTheClick()
    {
        Run("add Exit ExitScript", "frame");
        // The quit is not printed within the first four frames after the click.
        var clicked = Run("Exit OnMouseDown", "frame 4");
        Assert.Contains("Exit.clicksound plays a sound", clicked);
        Assert.Contains("Exit.AnimToPlay plays animation ExitAnim", clicked);
        Assert.DoesNotContain("quits", clicked);
        // The quit happens within the next ten frames, before the shop button can load its scene.
        var quit = Run("add Button Shopbutton", "Button OnMouseDown", "frame 10");
        Assert.Contains("Application quits", quit);
        Assert.DoesNotContain("Scene Shop loaded", quit);
    }

    [Fact]
    public void ShopButtonsLoadTheShop()
    {
        Run("add Open ShopOpenScript", "add Button Shopbutton", "frame");
        // The shop scene loads on the fifth frame after the open click, and on the fourth after
        // the shop button.
        Assert.Contains("Open.AnimToPlay plays animation ShopOpenAnim", Run("Open OnMouseDown", "frame 4"));
        Assert.Contains("Scene Shop loaded", Run("frame"));

        Assert.Contains("Button plays its animation", Run("Button OnMouseDown", "frame 3"));
        Assert.Contains("Scene Shop loaded", Run("frame"));
    }

    [Fact]
    public void AppPanelOpensAndCloses()
    {
        Run("add Panel", "add Open AppOpen appopen=@Panel", "add Close AppClose appopen=@Panel", "frame");
        Assert.Contains("Panel plays animation AppOpenAnim", Run("Open OnMouseDown"));
        Assert.Contains("Panel plays animation AppCloseAnim", Run("Close OnMouseDown"));
    }

    [Fact]
    public void ToolboxOpensItsStorePage()
    {
        Run("add Toolbox ToolBoxScript", "frame");
        Assert.Contains("Opens https://play.google.com/store/apps/details?id=imoblife.toolbox.full", Run("Toolbox OnMouseDown"));
    }

    [Fact]
    public void ResetScoreClearsProgressAndKeepsTheDisc()
    {
        // The saved values cover disc ownership, level bests, prizes, coins and the shield and
        // brake levels.
        Run("pref 3 3", "pref L5 150", "pref P5 1", "pref L18 300", "pref coins 900", "pref ShildLvl 3.0", "pref BrakeLvl 2.0", "pref selectdisk 3",
            "add Reset ResetScore", "frame", "Reset OnMouseDown");

        // All of these, including keys never set such as "7" and "P18", read as zero afterward,
        // while the selected disc stays at 3.
        foreach (var key in new[] { "1", "3", "7", "L1", "L5", "P5", "L18", "P18", "coins" })
            Assert.Equal(0, PlayerPrefs.GetInt(key));
        Assert.Equal(0f, PlayerPrefs.GetFloat("ShildLvl"));
        Assert.Equal(0f, PlayerPrefs.GetFloat("BrakeLvl"));
        Assert.Equal(3, PlayerPrefs.GetInt("selectdisk"));
    }

    [Fact]
    public void CountersRefillDiamondsOnANewDayOnly()
    {
        // The same day of month as the saved one leaves diamonds at 5 and only shows the counts.
        Run("pref coins 420", "pref diamonds 5", $"pref olddate {DateTime.Now.Day}", "add Counters CoinsAndDiamondsScript", "frame");
        Assert.Equal(5, PlayerPrefs.GetInt("diamonds"));
        Assert.Equal("420", Script<CoinsAndDiamondsScript>("Counters").yellowtext.text);
        Assert.Equal("5", Script<CoinsAndDiamondsScript>("Counters").bluetext.text);

        // A saved day from yesterday refills diamonds to 99 and saves today's day.
        Run($"pref olddate {DateTime.Now.AddDays(-1).Day}", "add Tomorrow CoinsAndDiamondsScript", "frame");
        Assert.Equal(99, PlayerPrefs.GetInt("diamonds"));
        Assert.Equal(DateTime.Now.Day, PlayerPrefs.GetInt("olddate"));
        Assert.Equal("99", Script<CoinsAndDiamondsScript>("Tomorrow").bluetext.text);

        // The refill tops up to 99 and takes no bought diamonds away.
        Run("pref diamonds 150", $"pref olddate {DateTime.Now.AddDays(-1).Day}", "add Rich CoinsAndDiamondsScript", "frame");
        Assert.Equal(150, PlayerPrefs.GetInt("diamonds"));
    }

    [Fact]
    public void ALifeIsAddedOnlyAMinuteAfterTheLastOne()
    {
        // With no saved minute different from now, the count stays at 2; a saved minute of now
        // minus 1 adds one life and sets show.
        Run("pref lifes 2", "add Same AnotherEnergyScript", "frame");
        Assert.Equal(2, PlayerPrefs.GetInt("lifes"));
        Run($"pref lastMinute {DateTime.Now.Minute - 1}", "add Later AnotherEnergyScript", "frame");
        Assert.Equal(3, PlayerPrefs.GetInt("lifes"));
        Assert.True(Script<AnotherEnergyScript>("Later").show);
    }
}
