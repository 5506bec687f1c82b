/*
 * Drives the Fps1 front end with scripted clicks, slides and waits, and checks the text dump that
 * each "show" command writes. Each test starts a run with Play.RunScene or Play.RunSceneIn and
 * splits the output on the echoed "> show". It then asserts on the screen state, the coins and the
 * labels found in each dump. Tests that need a starting balance or cleared levels first write
 * prefs.txt into a fresh data directory. One test also reads static fields of a game type that it
 * captures through the run's callback.
 */
using System;
using System.IO;
using Xunit;

public class SecondFrontEndTests
{
    /// <summary>
    /// Prefix of the log lines written when a call reaches the platform's reward manager; the
    /// leaderboard and achievement assertions append the logged request to it.
    /// </summary>
    const string Platform = "[platform] AndroidJavaClass(com.was.m.RewardManager).";

    [Fact]
    public void MenuOpensLevelsShopAndSettingsAndTheRankButtonsReachThePlatform()
    {
        // The rank button and the three map/mode buttons are clicked after the fourth show, so
        // their platform lines land in shows[4], and the last show's dump of the rank screen lands
        // in shows[5].
        string output = Play.RunScene("Fps1", "click MenuFps1.OnClick PlayBtn", "show", "click StoreFps1.OnClick ExitBtn", "show",
            "click MenuFps1.OnClick ShopBtn", "show", "click StoreFps1.OnClick ExitBtn", "click MenuFps1.OnClick SettingBtn", "show",
            "click StoreFps1.OnClick rankBtn", "click StoreFps1.OnClick Map2/Map1Mode1", "click StoreFps1.OnClick Map3/Map1Mode2",
            "click StoreFps1.OnClick Map4/Map1Mode3", "click StoreFps1.OnClick ACBtn", "show");
        // Splitting on the echoed command leaves shows[0] as everything before the first show, so
        // shows[n] is the nth dump plus whatever the following commands log.
        string[] shows = output.Split("> show");
        Assert.Contains("scene Fps1, state LEVEL", shows[1]);
        Assert.Contains("storeFps1/mapFps1/mission01/selected: \"Map 1\"", shows[1]);
        Assert.Contains("state MENU", shows[2]);
        Assert.Contains("MenuFps1/menuFps1/PlayBtn/Label: \"Play\"", shows[2]);
        Assert.Contains("state SHOP2", shows[3]);
        // The shop screen replaces the menu, so no menuFps1 path may appear in its dump.
        Assert.DoesNotContain("menuFps1", shows[3]);
        Assert.Contains("state SETTING", shows[4]);
        Assert.Contains("setFps1/sensitivityValue: \"Adjust Sensitivity:0.5\"", shows[4]);
        // Each map/mode button yields one pair of numbers. Contains checks each pair's presence,
        // not the order of the requests.
        Assert.Contains(Platform + "ShowLeaderboardsRequested(1, 2)", shows[4]);
        Assert.Contains(Platform + "ShowLeaderboardsRequested(0, 7)", shows[4]);
        Assert.Contains(Platform + "ShowLeaderboardsRequested(1, 12)", shows[4]);
        Assert.Contains(Platform + "ShowAchievementsRequested(1)", shows[4]);
        Assert.Contains("rankFps1/Map4/hostageMode: \"1\"", shows[5]);
    }

    // Map 5 is bought with coins from the save, where its hostage levels are cleared up to 12 (the third
    // of the second page); the briefing shows that level's goals and Play loads the map behind its bar.
    [Fact]
    public void LevelScreenChoosesModeBuysAMapAndPicksALevelByPageForTheBriefing()
    {
        // A fresh directory keeps this save apart from other runs; each prefs.txt line is a type
        // tag, a key and a value separated by tabs.
        string dir = Play.NewDataDir();
        File.WriteAllText(Path.Combine(dir, "prefs.txt"), "i\tP.coins\t30000\ni\tHostageRescueModeLevelmap5\t12\n");
        string output = Play.RunSceneIn("Fps1", dir, null, "click MenuFps1.OnClick PlayBtn", "click StoreFps1.OnClick 02BreakBombBtn", "show",
            "click StoreFps1.OnClick 03RescueHostageBtn", "click StoreFps1.OnClick mission05", "click StoreFps1.OnClick NextBtn",
            "click StoreFps1.OnClick Level3", "click StoreFps1.OnClick PlayBtn", "show", "click LevelInfoFps1.OnClick PlayBtn", "show", "wait 1", "show");
        string[] shows = output.Split("> show");
        Assert.Contains("mapFps1/02BreakBombBtn/selected: \"Break bomb\"", shows[1]);
        Assert.DoesNotContain("Hostage rescue", shows[1]);
        // While map 5 is locked, its coin price reads 22000 on the first page of the level screen.
        Assert.Contains("mapFps1/mission05/lock COIN/Result: \"22000\"", shows[1]);
        // Buying map 5 takes the 22000 lock price from the save's 30000, leaving 8000.
        Assert.Contains("state LEVELINFO, coins 8000", shows[2]);
        Assert.Contains("mapFps1/03RescueHostageBtn/selected: \"Hostage rescue\"", shows[2]);
        Assert.Contains("mapFps1/mission05/selected: \"Map 5\"", shows[2]);
        Assert.DoesNotContain("lock COIN", shows[2]);
        // The third slot on the second page shows 12, the save's HostageRescueModeLevelmap5 value.
        Assert.Contains("mapFps1/level/Level3/Num1: \"12\"", shows[2]);
        Assert.Contains("levelInfo/task: \"Rescue Hostages:5\"", shows[2]);
        Assert.Contains("levelInfo/task2: \"Kill Gangsters:2\"", shows[2]);
        Assert.Contains("state PROGRESS", shows[3]);
        Assert.Contains("LevelInfoFps1/levelInfo/slider/Label: \"Loading...\"", shows[3]);
        // Waiting one second lets the load behind the progress bar finish, after which the dump
        // names the map5 scene.
        Assert.Contains("scene map5", shows[4]);
    }

    // Map 5 bought with the save's 22000 coins places the player at its first position when it loads.
    [Fact]
    public void MapFiveBoughtPlacesThePlayer()
    {
        string dir = Play.NewDataDir();
        // 22000 is exactly map 5's lock price, so the purchase leaves 0 coins.
        File.WriteAllText(Path.Combine(dir, "prefs.txt"), "i\tP.coins\t22000\n");
        string output = Play.RunSceneIn("Fps1", dir, null, "click MenuFps1.OnClick PlayBtn", "click StoreFps1.OnClick mission05",
            "click StoreFps1.OnClick PlayBtn", "click LevelInfoFps1.OnClick PlayBtn", "wait 1", "show", "show Player");
        Assert.Contains("scene map5, state PLAY, coins 0", output);
        // Play.Shown collects the named field of the named object from the output; exactly one
        // Player position is expected.
        Assert.Equal(new[] { "(500.0, 1.0, 0.0)" }, Play.Shown(output, "Player", "position"));
        // Play.Errors extracts the error lines from the run's output, and loading the bought map
        // must not raise an exception.
        Assert.DoesNotContain("Exception", Play.Errors(output));
    }

    [Fact]
    public void CompetitiveModeSetsEnemyCountAndAiAndPlayLoadsTheMap()
    {
        // The callback receives a lookup from type name to game type; it keeps
        // GangsterQModeManager so its fields can be read after the run.
        Type manager = null;
        // Two Adds and one Reduce are a net one step up before the count of 6 is checked; the
        // slider's 0.3 is stored as ai 30, a factor of 100.
        string output = Play.RunSceneIn("Fps1", Play.NewDataDir(), type => manager = type("GangsterQModeManager"), "click MenuFps1.OnClick PlayBtn",
            "click StoreFps1.OnClick mission03", "click StoreFps1.OnClick 01CompetitiveBtn", "click StoreFps1.OnClick Add",
            "click StoreFps1.OnClick Add", "click StoreFps1.OnClick Reduce", "slide eAiSlider 0.3", "show", "click StoreFps1.OnClick PlayBtn",
            "show", "wait 1", "show");
        string[] shows = output.Split("> show");
        Assert.Contains("mapFps1/modeDesc: \"SET COUNT AND AI\"", shows[1]);
        Assert.Contains("gangsterAndAiSet/eCount: \"6\"", shows[1]);
        // Competitive mode shows the count and AI setter instead of the level list.
        Assert.DoesNotContain("level/Level1", shows[1]);
        // GetValue(null) reads the field as static, so it holds the value the store screen set
        // during the run.
        Assert.Equal(6, manager.GetField("eCount").GetValue(null));
        Assert.Equal(30, manager.GetField("ai").GetValue(null));
        Assert.Contains("state PROGRESS", shows[2]);
        Assert.Contains("StoreFps1/storeFps1/slider/Label: \"Loading...\"", shows[2]);
        Assert.Contains("scene map3", shows[3]);
    }

    [Fact]
    public void WeaponsBuyEquipAndBuyClips()
    {
        string output = Play.RunScene("Fps1", "click MenuFps1.OnClick ShopBtn", "click StoreFps1.OnClick weaponBtn",
            "click StoreFps1.OnClick WeaponW2", "show", "click StoreFps1.OnClick BuyBtn", "show", "click StoreFps1.OnClick BuyClipBtn", "show",
            "click StoreFps1.OnClick WeaponW1", "click StoreFps1.OnClick EquipBtn", "show");
        string[] shows = output.Split("> show");
        // On a new save the weapon screen opens with 2000 coins, and AWP is unowned, so no
        // Equipped label shows.
        Assert.Contains("state WEAPON, coins 2000", shows[1]);
        Assert.Contains("wpFps1/wpName: \"AWP\"", shows[1]);
        Assert.Contains("wpFps1/price: \"1500\"", shows[1]);
        Assert.DoesNotContain("Equipped", shows[1]);
        // AWP's 1500 price leaves 500, the weapon is equipped at once, and it starts with 3 clips.
        Assert.Contains("coins 500", shows[2]);
        Assert.Contains("wpFps1/equip/Label: \"Equipped\"", shows[2]);
        Assert.DoesNotContain("WeaponW2/Price", shows[2]);
        Assert.Contains("wpFps1/clips: \"3\"", shows[2]);
        // The clip purchase spends the remaining 500 coins and raises the clips from 3 to 8.
        Assert.Contains("coins 0", shows[3]);
        Assert.Contains("wpFps1/clips: \"8\"", shows[3]);
        // Choosing W1 and Equip moves the Equipped label to G18.
        Assert.Contains("wpFps1/wpName: \"G18\"", shows[4]);
        Assert.Contains("wpFps1/equip/Label: \"Equipped\"", shows[4]);
    }
}
