/*
 * Runs the front end from boot through the menu and checks which state each button leads to. It
 * also checks that asking for free coins without an ad changes nothing, and that purchases and
 * settings survive into a second run that shares a data directory.
 */
using Xunit;

public class FrontEndTests
{
    [Fact]
    public void BootShowsLoadingThenMenu()
    {
        // Before the 5-second wait the first show reports the GIFT state; after it, MENU, both at
        // the starting 2000 coins.
        string output = Play.Run("show", "wait 5", "show");
        Assert.Contains("Weapon Count:20", output);
        Assert.Contains("gloves count:3", output);
        Assert.Contains("scene UI2, state GIFT, coins 2000", output);
        Assert.Contains("scene UI2, state MENU, coins 2000", output);
        Assert.DoesNotContain("Exception", Play.Errors(output));
    }

    [Theory]
    [InlineData("Play", "state MAP")]
    [InlineData("Set", "state SET")]
    [InlineData("Exit", "state EXIT")]
    [InlineData("More", "state EXIT")]
    public void MenuButtonsOpenTheirScreens(string button, string state)
    {
        string output = Play.Run("wait 5", "click Menu.MenuBtnResponse " + button, "show");
        Assert.Contains(state, output);
        Assert.DoesNotContain("Exception", Play.Errors(output));
    }

    [Fact]
    public void FreeCoinsWithoutAnAdGiveNothing()
    {
        string output = Play.Run("wait 5", "click Menu.MenuBtnResponse GetFreeCoins", "wait 1", "show");
        Assert.Contains("[ads] VideoAd01: no ad available", output);
        Assert.Contains("state MENU, coins 2000", output);
    }

    [Fact]
    public void TheNextRunReadsTheSave()
    {
        string dir = Play.NewDataDir();
        Play.RunIn(dir, "wait 5", "click Menu.MenuBtnResponse Play", "click Store.StoreBtnResponse Defense",
            "click Store.DefenseBtnResponse BuyM", "click Store.StoreBtnResponse Set", "choose Store/set/Language Chinese");
        // This run reads the first run's save: the defense purchase left 1900 coins and the
        // language stays Chinese, while a run without the directory still starts at 2000.
        string output = Play.RunIn(dir, "wait 5", "show", "click Menu.MenuBtnResponse Play", "click Store.StoreBtnResponse Set", "show");
        Assert.Contains("state MENU, coins 1900", output);
        Assert.Contains("Store/set/languageTitle: \"语言\"", output);
        Assert.Contains("coins 2000", Play.Run("show"));
    }
}
