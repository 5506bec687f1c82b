using System;
using System.IO;
using Xunit;

public class LoadingTests
{
    // Map4's sniper levels open on the page of the highest unlocked level (14: page two, 13..24); Pre and
    // Next turn pages; a locked level cannot be chosen, so Play loads map4 with the last level chosen.
    [Fact]
    public void SniperLevelsOpenOnTheHighestPageAndPlayLoadsTheMapWithTheChosenLevel()
    {
        string dir = Play.NewDataDir();
        File.AppendAllText(Path.Combine(dir, "prefs.txt"), "i\tSniperModeLevelGhostShip\t14\n");
        Type gangsters = null;
        string[] shows = Play.RunIn(dir, false, type => gangsters = type("GangsterManagerS"), "wait 5",
            "click Menu.MenuBtnResponse Play", "click Store.MapBtnResponse Map4", "show",
            "click LevelS.LevelBtnResponse Pre", "show", "click LevelS.LevelBtnResponse Next",
            "click LevelS.LevelBtnResponse Level1", "click LevelS.LevelBtnResponse Level5", "click LevelS.LevelBtnResponse Play", "show",
            "wait 1", "show").Split("> show");
        Assert.Contains("state LEVEL,", shows[1]);
        Assert.Contains("LevelS/levelObj/level/Level1/Label: \"13\"", shows[1]);
        Assert.Contains("LevelS/levelObj/level/Level12/Label: \"24\"", shows[1]);
        Assert.Contains("LevelS/levelObj/mapName: \"Ghost Ship\"", shows[1]);
        Assert.Contains("LevelS/levelObj/level/Level1/Label: \"1\"", shows[2]);
        Assert.Contains("LevelS/levelObj/level/Level1/Label: \"13\"", shows[3]);
        Assert.Contains("LevelS/levelObj/loading/Label: \"Loading...\"", shows[3]);
        Assert.Contains("scene map4, state PLAY, coins 2000", shows[4]);
        Assert.DoesNotContain("LevelS", shows[4]);
        Assert.Equal(13, gangsters.GetField("curSelectLevel").GetValue(null));
        Assert.DoesNotContain("Exception", Play.Errors(string.Join("", shows)));
    }

    // Closing the weapon offer on the map starts loading map1 behind the progress bar: the bar fills to
    // 0.9, a tenth of a second later the map scene activates and UI2 is gone.
    [Fact]
    public void TheOfferLoadsTheMapBehindTheProgressBar()
    {
        string[] shows = Play.Run("wait 5", "click Store.StoreBtnResponse Weapon", "click CommonUI.CommonBtnResponse SwitchMode",
            "click ModeUI.ModeBtnResponse elitebtn", "click Store.StoreBtnResponse Weapon", "click CommonUI.CommonBtnResponse BeginButtom",
            "click CommonUI.CommonBtnResponse BeginButtom", "click CommonUI.CommonBtnResponse BeginButtom", "show",
            "click UpgradeTjUI.UpgradeDefenseTjBtnResponse OK", "show", "wait 0.1", "show", "wait 0.1", "show").Split("> show");
        Assert.Contains("state UPGRADETJ", shows[1]);
        Assert.DoesNotContain("ProgressUI", shows[1]);
        Assert.Contains("scene UI2, state PROGRESS", shows[2]);
        Assert.Contains("ProgressUI/slider/Label: \"Loading...\"", shows[2]);
        Assert.Contains("scene UI2, state PROGRESS", shows[3]);
        Assert.Contains("scene map1, state PLAY, coins 2000", shows[4]);
        Assert.DoesNotContain("Store", shows[4]);
        Assert.DoesNotContain("Exception", Play.Errors(string.Join("", shows)));
    }
}
