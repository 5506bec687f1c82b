using System;
using System.IO;
using Xunit;

public class BombHostageTests
{
    // From the second front end to level 1 of map 1 in a mode, with the AK47 loaded in the save.
    static string[] Lines(string mode, params string[] more)
    {
        string[] start = { "click MenuFps1.OnClick PlayBtn", "click StoreFps1.OnClick " + mode, "click StoreFps1.OnClick mission01",
            "click StoreFps1.OnClick Level1", "click StoreFps1.OnClick PlayBtn", "click LevelInfoFps1.OnClick PlayBtn", "wait 3" };
        string[] lines = new string[start.Length + more.Length];
        start.CopyTo(lines, 0);
        more.CopyTo(lines, start.Length);
        return lines;
    }

    static string Save()
    {
        string dir = Play.NewDataDir();
        File.AppendAllText(Path.Combine(dir, "prefs.txt"), "i\tP.curSelectedGun\t2\ni\tP.curSelectedSubGun\t2\n");
        return dir;
    }

    // The player walks onto the bomb 4 ahead: the defuse bar fills in about 3.3 s and the bomb counts;
    // aiming down at the guard ahead and holding fire kills it, which wins level 1 with its coins, shown.
    [Fact]
    public void DefusingTheBombAndKillingTheGuardsWinsBreakBomb()
    {
        string[] shows = Play.RunSceneIn("Fps1", Save(), null, Lines("02BreakBombBtn", "show", "stick 0 1", "wait 1", "stick 0 0",
            "wait 2", "show", "wait 2", "show", "drag 0 -16", "press PlayUI/playUI/FireBtn", "wait 3", "show")).Split("> show");
        Assert.Contains("PlayUI/playUI/task: \"0/1\"", shows[1]);
        Assert.Contains("PlayUI/playUI/killCount: \"0/1\"", shows[1]);
        Assert.Contains("PlayUI/playUI/task: \"0/1\"", shows[2]);
        Assert.Contains("PlayUI/playUI/task: \"1/1\"", shows[3]);
        Assert.Contains("state PLAY", shows[3]);
        Assert.Contains("scene map1, state QGAMEOVER, coins 2062", shows[4]);
        Assert.Contains("OverUI/qOver/kills: \"1\"", shows[4]);
        Assert.Contains("OverUI/qOver/reward: \"62\"", shows[4]);
        Assert.Contains("OverUI/qOver/result: \"YOU WIN!\"", shows[4]);
    }

    // Level 2 has two bombs, 4 apart: walking onto the first defuses it alone ("1/2"), walking on to the
    // second defuses that one too ("2/2").
    [Fact]
    public void TwoBombsAreDefusedOneByOne()
    {
        string dir = Save();
        File.AppendAllText(Path.Combine(dir, "prefs.txt"), "i\tBombBreakModeLevelSecretDepot\t2\n");
        string[] lines = Lines("02BreakBombBtn", "show", "stick 0 1", "wait 1", "stick 0 0", "wait 4", "show", "stick 0 1", "wait 1", "stick 0 0", "wait 4", "show");
        lines[3] = "click StoreFps1.OnClick Level2";
        string[] shows = Play.RunSceneIn("Fps1", dir, null, lines).Split("> show");
        Assert.Contains("PlayUI/playUI/task: \"0/2\"", shows[1]);
        Assert.Contains("PlayUI/playUI/task: \"1/2\"", shows[2]);
        Assert.Contains("PlayUI/playUI/task: \"2/2\"", shows[3]);
    }

    // The player walks up to the hostage: once the rescue bar is full it stands up, says thanks and
    // follows the player back; shooting the one guard then wins level 1.
    [Fact]
    public void ARescuedHostageStandsUpThanksAndFollowsAndTheKillWinsHostageRescue()
    {
        string hostage = null, player = null;
        bool thanked = false;
        string output = Play.RunSceneIn("Fps1", Save(), type =>
        {
            Type session = type("GameStart.Session");
            Action<string> execute = line => session.GetMethod("Execute").Invoke(null, new object[] { line });
            Array.ForEach(Lines("03RescueHostageBtn", "stick 0 1", "wait 1", "stick 0 0", "wait 3", "show", "wait 2", "show",
                "stick 0 -1", "wait 1", "stick 0 0", "wait 1"), execute);
            Type gameObject = type("UnityEngine.GameObject");
            Func<string, string> where = tag =>
            {
                object transform = gameObject.GetProperty("transform").GetValue(gameObject.GetMethod("FindGameObjectWithTag").Invoke(null, new object[] { tag }));
                return transform.GetType().GetProperty("position").GetValue(transform).ToString();
            };
            hostage = where("Hostage");
            player = where("Player");
            thanked = ((System.Collections.Generic.List<string>)type("UnityEngine.AudioSource").GetField("played").GetValue(null)).Contains("thanks");
        }, "drag 0 -16", "press PlayUI/playUI/FireBtn", "wait 2", "show");
        string[] shows = output.Split("> show");
        Assert.Contains("PlayUI/playUI/task: \"0/1\"", shows[1]);
        Assert.Contains("PlayUI/playUI/task: \"1/1\"", shows[2]);
        Assert.Contains("PlayUI/playUI/killCount: \"0/1\"", shows[2]);
        Assert.True(thanked);
        Assert.Equal("(100.0, 1.0, -0.0)", player);
        Assert.Equal("(100.0, 0.6, 1.9)", hostage);
        Assert.Contains("scene map1, state QGAMEOVER, coins 2062", shows[3]);
        Assert.Contains("OverUI/qOver/result: \"YOU WIN!\"", shows[3]);
    }

    // The guard makes for the hostage: 3 s in it has walked from 10 ahead toward the hostage 4 ahead.
    [Fact]
    public void AGuardMakesForItsHostage()
    {
        string output = Play.RunSceneIn("Fps1", Save(), null, Lines("03RescueHostageBtn", "show HostageGangster(Clone)"));
        Assert.Equal(new[] { "(100.0, 0.0, 5.4)" }, Play.Shown(output, "HostageGangster(Clone)", "position"));
        Assert.Equal(new[] { "SeekHostage" }, Play.Shown(output, "HostageGangster(Clone)", "TerroristForResuedHostage.roleState"));
    }

    // Level 1 gives 50 s to defuse the bomb and kill the guard, and 50 s to rescue the hostage and kill
    // the guard: standing still runs the clock down to a loss (2 s are left after 49 s and 48 s).
    [Fact]
    public void TheTimeLimitRunningOutLosesBothModes()
    {
        string[] shows = Play.RunSceneIn("Fps1", Save(), null, Lines("02BreakBombBtn", "wait 46", "show", "wait 2", "show")).Split("> show");
        Assert.Contains("PlayUI/playUI/leftTimeObj/leftTime: \"2\"", shows[1]);
        Assert.Contains("state PLAY", shows[1]);
        Assert.Contains("scene map1, state QGAMEOVER, coins 2000", shows[2]);
        Assert.Contains("OverUI/qOver/result: \"TIME UP\"", shows[2]);

        shows = Play.RunSceneIn("Fps1", Save(), null, Lines("03RescueHostageBtn", "wait 45", "show", "wait 2", "show")).Split("> show");
        Assert.Contains("PlayUI/playUI/leftTimeObj/leftTime: \"2\"", shows[1]);
        Assert.Contains("state QGAMEOVER", shows[2]);
        Assert.Contains("OverUI/qOver/result: \"TIME UP\"", shows[2]);
    }
}
