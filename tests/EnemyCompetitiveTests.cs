using System;
using System.IO;
using System.Linq;
using Xunit;

public class EnemyCompetitiveTests
{
    // From the menu through the mode picker and the weapon, equipment and map screens to map 1 (the player
    // at (100, 1, 0) looking along z), holding the AK47 with 17 rounds.
    static readonly string[] ToTheMatch = { "wait 5", "click Store.StoreBtnResponse Weapon", "click CommonUI.CommonBtnResponse SwitchMode",
        "MODE", "click ModeUI.ModeBtnResponse BeginButtom", "click GiftUI.GiftBtnResponse Close",
        "click CommonUI.CommonBtnResponse BeginButtom", "click CommonUI.CommonBtnResponse BeginButtom", "click CommonUI.CommonBtnResponse BeginButtom",
        "click UpgradeTjUI.UpgradeDefenseTjBtnResponse OK", "wait 1" };

    static string Save(string more = "")
    {
        string dir = Play.NewDataDir();
        File.AppendAllText(Path.Combine(dir, "prefs.txt"), "i\tP.curSelectedGun\t2\ni\tP.curSelectedSubGun\t2\ni\tW.bulletak47\t17\n" + more);
        return dir;
    }

    // The way to the match with the mode button given (chosen runs after it, before Begin), then the test's steps.
    static string Run(string dir, string mode, Action<Func<string, Type>> chosen, Action<Func<string, Type>, Action<string>> steps)
    {
        return Play.RunIn(dir, false, type =>
        {
            Type session = type("GameStart.Session");
            Action<string> execute = line => session.GetMethod("Execute").Invoke(null, new object[] { line });
            foreach (string line in ToTheMatch)
            {
                execute(line == "MODE" ? "click ModeUI.ModeBtnResponse " + mode : line);
                if (line == "MODE" && chosen != null)
                    chosen(type);
            }
            steps(type, execute);
        });
    }

    static object[] Enemies(Func<string, Type> type, string tag)
    {
        return (object[])type("UnityEngine.GameObject").GetMethod("FindGameObjectsWithTag").Invoke(null, new object[] { tag });
    }

    // A shot of the player's at each live enemy with that tag, sent as PlayerRManager sends it from the head or
    // body collider.
    static void Shoot(Func<string, Type> type, string tag, bool head)
    {
        Type gameObject = type("UnityEngine.GameObject");
        foreach (object enemy in Enemies(type, tag))
            gameObject.GetMethod("SendMessageUpwards", new Type[] { typeof(string), typeof(object), type("UnityEngine.SendMessageOptions") })
                .Invoke(enemy, new object[] { "ApplyDamage", head, 0 });
    }

    // Headshots at every live gangster, a frame apart, until the match is over.
    static void ShootUntilOver(Func<string, Type> type, Action<string> execute, string tag)
    {
        for (int i = 0; i < 100 && !Over(type); i++)
        {
            Shoot(type, tag, true);
            execute("wait 0.05");
        }
    }

    // Fires as a player would until the match is over or done() holds: turns the look (level, half a degree a
    // pixel) to the nearest live enemy with one of those tags and fires a shot, again and again.
    static void FireUntil(Func<string, Type> type, Action<string> execute, Func<bool> done, params string[] tags)
    {
        double yaw = 0;
        execute("drag 0 -16");
        for (int i = 0; i < 1000 && !Over(type) && !done(); i++)
        {
            object[] near = tags.SelectMany(tag => Enemies(type, tag)).Select(enemy => type("UnityEngine.GameObject").GetProperty("transform").GetValue(enemy))
                .Select(t => t.GetType().GetProperty("position").GetValue(t)).OrderBy(p => Math.Pow(X(p) - 100, 2) + Math.Pow(Z(p), 2)).ToArray();
            if (near.Length > 0)
            {
                double want = Math.Atan2(X(near[0]) - 100, Z(near[0])) * 180 / Math.PI;
                execute("drag " + ((want - yaw) * 2).ToString(System.Globalization.CultureInfo.InvariantCulture) + " 0");
                yaw = want;
            }
            execute("press PlayUI/playUI/FireBtn");
            execute("wait 0.1");
            execute("release PlayUI/playUI/FireBtn");
        }
    }

    static double X(object position) => (float)position.GetType().GetField("x").GetValue(position);

    static double Z(object position) => (float)position.GetType().GetField("z").GetValue(position);

    static bool Over(Func<string, Type> type)
    {
        object manager = type("GameR").GetField("gameManager").GetValue(null);
        return (bool)manager.GetType().GetField("bGameOver").GetValue(manager);
    }

    static int Static(Func<string, Type> type, string cls, string field)
    {
        return (int)type(cls).GetField(field).GetValue(null);
    }

    // The states of the gangsters, in the order they came.
    static string States(Func<string, Type> type)
    {
        Type terrorist = type("Terrorist");
        return string.Join(" ", type("UnityEngine.Object").GetMethod("FindObjectsOfType", new Type[] { typeof(Type) }).Invoke(null, new object[] { terrorist })
            is object[] all ? all.Select(t => terrorist.GetField("roleState").GetValue(t).ToString()) : new string[0]);
    }

    // Competitive: the player turns to the nearest gangster and fires, again and again, with the AK47 upgraded to
    // level 5 (90 a shot at the body, so two kill): the fiftieth kill wins, with the reward 650 paid in and shown.
    [Fact]
    public void CompetitiveIsWonAtFiftyKills()
    {
        string[] shows = Run(Save("i\tW.LVak47\t5\n"), "competivebtn", null, (type, execute) =>
        {
            FireUntil(type, execute, () => false, "Gangsters");
            execute("wait 1");
            execute("show");
        }).Split("> show");
        Assert.Contains("state QGAMEOVER, coins 2650", shows[1]);
        Assert.Contains("OverUI/qOver/result: \"YOU WIN!\"", shows[1]);
        Assert.Contains("OverUI/qOver/kills: \"50\"", shows[1]);
        Assert.Contains("OverUI/qOver/reward: \"650\"", shows[1]);
    }

    // A kill gives 20 experience: at 90 of level 1's 100, the first gangster killed brings level 2 with 10 over, the
    // level-up shade and its sound; back home and after a restart the map tab's bar shows level 2 at 10 of 150.
    [Fact]
    public void AKillGivesExperienceAndLevelsUpAtTheThreshold()
    {
        string dir = Save("i\tL.experience\t90\n");
        string[] home = { "show", "show Store/LevelSlider" };
        System.Collections.IList played = null;
        string output = Play.RunIn(dir, false, type => played = (System.Collections.IList)type("UnityEngine.AudioSource").GetField("played").GetValue(null),
            ToTheMatch.Select(line => line == "MODE" ? "click ModeUI.ModeBtnResponse competivebtn" : line).Concat(new[] { "drag -88 -16",
            "press PlayUI/playUI/FireBtn", "wait 0.5", "release PlayUI/playUI/FireBtn", "show Lvup_effects", "show levelgrade",
            "click PlayUI.PlayBtnResponse Pause", "click PauseUI.PauseBtnResponse Exit", "wait 1", "click GiftUI.GiftBtnResponse Close" }).Concat(home).ToArray());
        Assert.Equal(new[] { "PlayUI/Lvup_effects, active" }, Play.Shown(output, "Lvup_effects", ""));
        Assert.Equal(new[] { "QDT/levelgrade, active" }, Play.Shown(output, "levelgrade", ""));
        Assert.Contains("levelupgrade", played.Cast<string>());
        foreach (string shown in new[] { output, Play.RunIn(dir, new[] { "wait 5", "click Menu.MenuBtnResponse Play" }.Concat(home).ToArray()) })
        {
            Assert.Contains("state MAP", shown);
            Assert.Contains("Store/LevelNum: \"2\"", shown);
            Assert.Equal(new[] { "0.0666667" }, Play.Shown(shown, "Store/LevelSlider", "UISlider.value"));
        }
    }

    // The AK47 takes 45 with a body shot and 90 with a headshot: two body shots leave a gangster of 100 standing,
    // a body shot and a headshot kill one, and a shot at the dead one is not counted again.
    [Fact]
    public void AHeadshotDoublesTheDamageAndAKillCountsOnce()
    {
        int[] kills = new int[3];
        Run(Save(), "competivebtn", null, (type, execute) =>
        {
            object[] gangsters = Enemies(type, "Gangsters");
            Action<int, bool> shoot = (i, head) => type("UnityEngine.GameObject").GetMethod("SendMessageUpwards", new Type[] { typeof(string), typeof(object), type("UnityEngine.SendMessageOptions") })
                .Invoke(gangsters[i], new object[] { "ApplyDamage", head, 0 });
            shoot(0, false);
            shoot(0, false);
            kills[0] = Static(type, "GangsterQModeManager", "killedCount");
            shoot(1, false);
            shoot(1, true);
            kills[1] = Static(type, "GangsterQModeManager", "killedCount");
            shoot(1, true);
            kills[2] = Static(type, "GangsterQModeManager", "killedCount");
        });
        Assert.Equal(new[] { 0, 1, 1 }, kills);
    }

    // The gangster that comes 4 ahead fights at once, walking aside into the sight line of the one 8.5 away at the
    // left, which hides; the one 8.5 away at the right stands idle, the two 20 away hide.
    // The fighter's shots lower the player's blood; after its 30 rounds it reloads, then fights on; when the
    // player walks 18 back out of its sight it goes looking for him.
    [Fact]
    public void GangstersFightIdleHideReloadAndLookForThePlayer()
    {
        string[] states = new string[4];
        string output = Run(Save(), "competivebtn", null, (type, execute) =>
        {
            execute("wait 0.5");
            states[0] = States(type);
            execute("wait 4.5");
            states[1] = States(type);
            execute("wait 2");
            states[2] = States(type);
            execute("show");
            execute("stick 0 -1");
            execute("wait 4");
            execute("stick 0 0");
            execute("wait 0.5");
            states[3] = States(type);
        });
        Assert.Equal("Fighting Hide Idle Hide Hide", states[0]);
        Assert.StartsWith("Reload ", states[1]);
        Assert.StartsWith("Fighting ", states[2]);
        Assert.DoesNotContain("bloodSlider/Label: \"100/100\"", output.Split("> show")[1]);
        Assert.StartsWith("FindingPlayer ", states[3]);
    }

    // Competitive is lost when the gangsters' shots bring the player's blood to 0 (on a player's fifth match,
    // when they hit harder and more often): the revive offer comes, declining it shows the loss, and the
    // gangsters go on patrolling.
    [Fact]
    public void CompetitiveIsLostWhenTheGangstersShootThePlayerDown()
    {
        string states = null;
        string[] show = Run(Save("i\tYDSTR\t5\n"), "competivebtn", null, (type, execute) =>
        {
            execute("wait 30");
            execute("show");
            execute("click PlayUI.PlayBtnResponse cancleBtn");
            execute("wait 0.1");
            execute("show");
            states = States(type);
        }).Split("> show");
        Assert.Equal("RandomWalk RandomWalk RandomWalk RandomWalk RandomWalk", states);
        Assert.Contains("state REVIVE", show[1]);
        Assert.Contains("state QGAMEOVER", show[2]);
        Assert.Contains("PlayUI/bloodSlider/Label: \"0/100\"", show[2]);
        Assert.Contains("OverUI/qOver/result: \"YOU FAIL\"", show[2]);
    }

    // Elite: the first wave of gangsters and zombies comes; when the player's fire has brought it down the next one
    // comes; the waves go on until the enemies bring the player down; declining the revive offer shows the result,
    // which counts every kill with its reward. Back home, the attribute screen's best result is those kills, and
    // the loss is saved.
    [Fact]
    public void EliteWavesComeUntilThePlayerFalls()
    {
        string dir = Save();
        string[] shows = Run(dir, "elitebtn", null, (type, execute) =>
        {
            execute("show");
            Assert.NotEmpty(Enemies(type, "Gangsters"));
            Assert.NotEmpty(Enemies(type, "Zombie"));
            int first = Enemies(type, "Gangsters").Length + Enemies(type, "Zombie").Length;
            FireUntil(type, execute, () => Static(type, "EliteQModeManager", "killedCount") >= first, "Gangsters", "Zombie");
            execute("show");
            execute("wait 30");
            execute("click PlayUI.PlayBtnResponse cancleBtn");
            execute("show");
            foreach (string line in new[] { "click OverUI.ResponseQOverBtn MenuBtn", "wait 2", "click GiftUI.GiftBtnResponse Close",
                "click CommonUI.CommonBtnResponse SwitchMode", "click ModeUI.ModeBtnResponse BeginButtom", "click AESWComm.CommBtnResponse 3Nature", "show" })
                execute(line);
        }).Split("> show");
        Assert.Contains("QDT/wave: \"1\"", shows[1]);
        Assert.Contains("QDT/wave: \"2\"", shows[2]);
        Assert.Contains("state QGAMEOVER", shows[3]);
        Assert.Contains("OverUI/qOver/result: \"YOU FAIL\"", shows[3]);
        Assert.Matches("OverUI/qOver/kills: \"[1-9]", shows[3]);
        Assert.DoesNotContain("OverUI/qOver/reward: \"0\"", shows[3]);
        string kills = System.Text.RegularExpressions.Regex.Match(shows[3], "OverUI/qOver/kills: \"([0-9]+)\"").Groups[1].Value;
        Assert.Contains("attributeObj/emode: \"BEST KILLS:" + kills + "\"", shows[4]);
        Assert.Contains("i\tP.ELost\t1\n", File.ReadAllText(Path.Combine(dir, "prefs.txt")));
    }

    // Knife mode (no picker offers it, so the test sets it where the mode is chosen): the player holds the
    // secondary gun (the G18 here); fifty kills win with the knife reward (a coin a kill and a headshot: 100 paid
    // in and shown); the gangsters' shots bring him down otherwise: the revive offer comes, and declining it shows
    // the loss.
    [Fact]
    public void KnifeModeIsWonAtFiftyKillsAndLostWhenShotDown()
    {
        Action<Func<string, Type>> knife = type =>
        {
            object modes = type("GameR").GetField("modeManager").GetValue(null);
            modes.GetType().GetMethod("setCurMode").Invoke(modes, new object[] { Enum.Parse(type("GameMode"), "KnifeMode") });
        };
        string save = "i\tP.curSelectedSubGun\t0\n";
        string[] won = Run(Save(save), "competivebtn", knife, (type, execute) =>
        {
            execute("show");
            ShootUntilOver(type, execute, "Gangsters");
            execute("wait 1");
            execute("show");
        }).Split("> show");
        string[] lost = Run(Save(save), "competivebtn", knife, (type, execute) =>
        {
            execute("wait 30");
            execute("show");
            execute("click PlayUI.PlayBtnResponse cancleBtn");
            execute("show");
        }).Split("> show");
        Assert.Contains("PlayUI/playUI/gunClip: \"0/5\"", won[1]);
        Assert.Contains("state QGAMEOVER, coins 2100", won[2]);
        Assert.Contains("OverUI/qOver/result: \"YOU WIN!\"", won[2]);
        Assert.Contains("OverUI/qOver/reward: \"100\"", won[2]);
        Assert.Contains("state REVIVE", lost[1]);
        Assert.Contains("OverUI/qOver/result: \"YOU FAIL\"", lost[2]);
    }
}
