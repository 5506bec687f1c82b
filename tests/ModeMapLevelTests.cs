using System;
using System.IO;
using Xunit;

public class ModeMapLevelTests
{
    static readonly string[] ToTheMap = { "wait 5", "click Store.StoreBtnResponse Weapon", "click CommonUI.CommonBtnResponse SwitchMode" };

    // Each mode button moves the highlight to its own mark; Begin closes the panel for the weapon
    // screens, over them the gift screen the first time only.
    [Fact]
    public void ModeButtonsMoveTheHighlightAndBeginOpensTheWeaponsAndOnceTheGift()
    {
        string output = Play.Run(ToTheMap[0], ToTheMap[1], ToTheMap[2], "click ModeUI.ModeBtnResponse elitebtn", "show",
            "click ModeUI.ModeBtnResponse zombiebtn", "show", "click ModeUI.ModeBtnResponse competivebtn", "show",
            "click ModeUI.ModeBtnResponse BeginButtom", "show", "click GiftUI.GiftBtnResponse Close",
            "click CommonUI.CommonBtnResponse SwitchMode", "click ModeUI.ModeBtnResponse BeginButtom", "show");
        string[] shows = output.Split("> show");
        Assert.Contains("modeUI/EliteMode: \"Selected\"", shows[1]);
        Assert.Contains("modeUI/ZombieMode: \"Selected\"", shows[2]);
        Assert.DoesNotContain("modeUI/EliteMode", shows[2]);
        Assert.Contains("modeUI/CompetitiveMode: \"Selected\"", shows[3]);
        Assert.DoesNotContain("modeUI/ZombieMode", shows[3]);
        Assert.Contains("state GIFT", shows[4]);
        Assert.Contains("WeaponUI/weaponObj/wpName: \"G18\"", shows[4]);
        Assert.DoesNotContain("modeUI/", shows[4]);
        Assert.Contains("state WEAPON", shows[5]);
        Assert.DoesNotContain("Exception", Play.Errors(output));
    }

    // The locked fifth map shows how to unlock it and stays unchosen; an open map becomes current
    // once the preview has swapped (a click during the swap is ignored); the store's map tab names a
    // locked map.
    [Fact]
    public void LockedMapsTellHowToUnlockAndAnOpenMapBecomesCurrent()
    {
        string output = Play.Run(ToTheMap[0], ToTheMap[1], ToTheMap[2], "click ModeUI.ModeBtnResponse BeginButtom", "click GiftUI.GiftBtnResponse Close",
            "click CommonUI.CommonBtnResponse BeginButtom", "click CommonUI.CommonBtnResponse BeginButtom", "wait 3",
            "click MapUI.MapBtnResponse 5Map", "wait 3", "show", "click MapUI.MapBtnResponse 2Map", "click MapUI.MapBtnResponse 3Map",
            "wait 3", "show", "click Store.MapBtnResponse Map2");
        string[] shows = output.Split("> show");
        Assert.Contains("state MAP", shows[1]);
        Assert.Contains("MapUI/mapUI/lockTip/unLockDesc: \"Locked: unlock it with Unlock Map\"", shows[1]);
        Assert.DoesNotContain("SetCurMapIndex:5", output);
        Assert.DoesNotContain("unLockDesc", shows[2]);
        Assert.Contains("SetCurMapIndex:2", output);
        Assert.DoesNotContain("SetCurMapIndex:3", output);
        Assert.Contains("Wild Canyon is locked. Clear more levels to unlock it.", shows[2]);
        Assert.DoesNotContain("Exception", Play.Errors(output));
    }

    // The saved nine zombie levels are open in two groups of seven, without stars; a locked slot
    // does nothing, an open one shows its three tasks and the map, and Play goes on through the
    // upgrade offer to loading the map.
    [Fact]
    public void ZombieLevelsOpenTheirTasksAndPlayGoesOnToTheMap()
    {
        string dir = Play.NewDataDir();
        File.AppendAllText(Path.Combine(dir, "prefs.txt"), "i\tZombieModeLevel\t9\n");
        string output = Play.RunIn(dir, ToTheMap[0], ToTheMap[1], ToTheMap[2], "click ModeUI.ModeBtnResponse zombiebtn",
            "click ModeUI.ModeBtnResponse BeginButtom", "click GiftUI.GiftBtnResponse Close", "click CommonUI.CommonBtnResponse BeginButtom",
            "click CommonUI.CommonBtnResponse BeginButtom", "click CommonUI.CommonBtnResponse BeginButtom", "show",
            "click LevelUI/levelUI/1MapSprite/Level3/LevelSprite", "show", "click LevelUI/levelUI/0MapSprite/Level6/LevelSprite", "show",
            "click LevelInfoUI.LevelSelectedBtnResponse Start", "show", "click UpgradeTjUI.UpgradeDefenseTjBtnResponse OK", "wait 1", "show");
        string[] shows = output.Split("> show");
        Assert.Contains("state LEVEL,", shows[1]);
        Assert.Contains("1MapSprite/Level2/LevelNum: \"9\"", shows[1]);
        Assert.DoesNotContain("2MapSprite", shows[1]);
        Assert.DoesNotContain("Star", shows[1]);
        Assert.Contains("state LEVEL,", shows[2]);
        Assert.Contains("state LEVELSELECT", shows[3]);
        Assert.Contains("task1: \"Kill 6 zombies\"", shows[3]);
        Assert.Contains("task2: \"Kill 6 medium bosses\"", shows[3]);
        Assert.Contains("task3: \"Kill 1 bosses\"", shows[3]);
        Assert.Contains("title: \"SecretDepot\"", shows[3]);
        Assert.Contains("state UPGRADETJ", shows[4]);
        Assert.Contains("scene map1", shows[5]);
        Assert.DoesNotContain("Exception", Play.Errors(output));
    }

    // A save past the limit on maps 1 and 3 raises their tips when the game comes back to the menu
    // scene (as a match does
    // when it ends), and only once per save.
    [Fact]
    public void UnlockTipsShowOnceWhenTheMenuComesBack()
    {
        string dir = Play.NewDataDir();
        File.AppendAllText(Path.Combine(dir, "prefs.txt"), "i\tSniperModeLevelWildCanyon\t11\ni\tSniperModeLevelGhostShip\t12\n");
        Action<Func<string, Type>> back = type => type("UnityEngine.Application").GetMethod("LoadLevel", new[] { typeof(string) }).Invoke(null, new object[] { "UI2" });
        string first = Play.RunIn(dir, false, back, "wait 1", "show", "click Store.StoreBtnResponse unlockedSureBtn", "show");
        string again = Play.RunIn(dir, false, back, "wait 1", "show");
        string[] shows = first.Split("> show");
        Assert.Contains("state GIFT", shows[1]);
        Assert.Contains("unlockedTipsLabel: \"Secret Depot is unlocked!\"", shows[1]);
        Assert.Contains("unlockedTipsLabel_2: \"Death Block is unlocked!\"", shows[1]);
        Assert.DoesNotContain("unlockedTipsLabel_1", shows[1]);
        Assert.DoesNotContain("unlockedTips", shows[2]);
        Assert.DoesNotContain("unlockedTips", again);
        Assert.DoesNotContain("NullReferenceException", first + again);
    }
}
