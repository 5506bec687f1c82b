using System;
using System.IO;
using Xunit;

public class ZombieSniperTests
{
    // Sniper mode, level 1 of Ghost Ship with the AK47 (45 a round) held: one gangster of 100 blood waits
    // 10 ahead at the right of the first position, where a look 50 degrees right and level finds its head.
    static string Sniper(params string[] more)
    {
        string dir = Play.NewDataDir();
        File.AppendAllText(Path.Combine(dir, "prefs.txt"), "i\tP.curSelectedGun\t2\ni\tP.curSelectedSubGun\t2\ni\tW.bulletak47\t17\n");
        string[] lines = new string[5 + more.Length];
        new[] { "wait 5", "click Menu.MenuBtnResponse Play", "click Store.MapBtnResponse Map4", "click LevelS.LevelBtnResponse Play", "wait 1" }.CopyTo(lines, 0);
        more.CopyTo(lines, 5);
        return Play.RunIn(dir, lines);
    }

    static readonly string[] Shot = { "press PlayUI/playUI/FireBtn", "release PlayUI/playUI/FireBtn", "wait 0.1" };

    // A headshot takes 90 (twice 45): the first leaves the gangster standing, the second kills it, which
    // wins the level (1 kill, 1 headshot, reward 30 paid). Shots at the body take 45: two leave it
    // standing, the third wins.
    [Fact]
    public void SniperModeIsWonWhenTheGangsterFallsAndAHeadshotDoublesTheDamage()
    {
        string[] shows = Sniper(Lines("drag 100 -16", Shot, "show", Shot, "show")).Split("> show");
        Assert.Contains("scene map4, state PLAY", shows[1]);
        Assert.Contains("PlayUI/playUI/killCount: \"0/1\"", shows[1]);
        Assert.Contains("scene map4, state QGAMEOVER, coins 2030", shows[2]);
        Assert.Contains("OverUI/qOver/result: \"YOU WIN!\"", shows[2]);
        Assert.Contains("OverUI/qOver/kills: \"1\"", shows[2]);
        Assert.Contains("OverUI/qOver/headShots: \"1\"", shows[2]);

        shows = Sniper(Lines("drag 100 -27", Shot, Shot, "show", Shot, "show")).Split("> show");
        Assert.Contains("scene map4, state PLAY", shows[1]);
        Assert.Contains("OverUI/qOver/result: \"YOU WIN!\"", shows[2]);
        Assert.Contains("OverUI/qOver/headShots: \"0\"", shows[2]);
    }

    // Left alone, the gangster opens fire after its wait and kills the player: the revive panel comes up,
    // and turning it down loses the level.
    [Fact]
    public void SniperModeIsLostWhenTheGangsterKillsThePlayer()
    {
        string output = Sniper("show ReviveObj", "wait 30", "show", "show ReviveObj", "click PlayUI.PlayBtnResponse cancleBtn", "show");
        string[] shows = output.Split("> show");
        Assert.Contains("scene map4, state REVIVE", shows[2]);
        Assert.Contains("PlayUI/bloodSlider/Label: \"0/100\"", shows[2]);
        Assert.Equal(new[] { "PlayUI/ReviveObj, inactive", "PlayUI/ReviveObj, active" }, Play.Shown(output, "ReviveObj", ""));
        Assert.Contains("scene map4, state QGAMEOVER", shows[4]);
        Assert.Contains("OverUI/qOver/result: \"YOU FAIL\"", shows[4]);
        Assert.Contains("OverUI/qOver/kills: \"0\"", shows[4]);
    }

    // A fighting gangster stops firing once the player is out of its sight (15): walking on back keeps the
    // blood its shot left, and the gangster goes looking for him.
    [Fact]
    public void ASniperGangsterStopsFiringOutOfSight()
    {
        string output = Sniper("wait 10", "show gangster(Clone)", "stick 0 -1", "wait 2", "show", "wait 18", "show", "show gangster(Clone)");
        string[] shows = output.Split("> show");
        Assert.Equal(new[] { "Fighting", "FindingPlayer" }, Play.Shown(output, "gangster(Clone)", "GangsterSniperQ.roleState"));
        Assert.Contains("PlayUI/bloodSlider/Label: \"46/100\"", shows[2]);
        Assert.Contains("scene map4, state PLAY", shows[3]);
        Assert.Contains("PlayUI/bloodSlider/Label: \"46/100\"", shows[3]);
    }

    // The level's 60 seconds count down from the start; stepping back 2 takes the player out of the
    // gangster's sight before its wait is over, so the time runs out: the revive panel offers more time,
    // and turning it down ends the level as TIME UP.
    [Fact]
    public void SniperModeTimeLimitRunsOut()
    {
        string[] shows = Sniper("show", "stick 0 -1", "wait 2", "stick 0 0", "wait 60", "show",
            "click PlayUI.PlayBtnResponse timecancleBtn", "show").Split("> show");
        Assert.Contains("PlayUI/playUI/leftTimeObj/leftTime: \"60\"", shows[1]);
        Assert.Contains("scene map4, state REVIVE", shows[2]);
        Assert.Contains("PlayUI/bloodSlider/Label: \"100/100\"", shows[2]);
        Assert.Contains("PlayUI/playUI/leftTimeObj/leftTime: \"0\"", shows[2]);
        Assert.Contains("scene map4, state QGAMEOVER", shows[3]);
        Assert.Contains("OverUI/qOver/result: \"TIME UP\"", shows[3]);
    }

    // Zombie mode, level 1 of Secret Depot with the AK47: a zombie, then a medium boss, then a boss come
    // one after the other from 30 ahead toward the crystal 15 ahead, along the level look (head high).
    static string[] ZombieRoute(string level)
    {
        return new[] { "wait 5", "click Store.StoreBtnResponse Weapon", "click CommonUI.CommonBtnResponse SwitchMode",
            "click ModeUI.ModeBtnResponse zombiebtn", "click ModeUI.ModeBtnResponse BeginButtom", "click GiftUI.GiftBtnResponse Close",
            "click CommonUI.CommonBtnResponse BeginButtom", "click CommonUI.CommonBtnResponse BeginButtom", "click CommonUI.CommonBtnResponse BeginButtom",
            "click LevelUI/levelUI/0MapSprite/" + level + "/LevelSprite", "click LevelInfoUI.LevelSelectedBtnResponse Start",
            "click UpgradeTjUI.UpgradeDefenseTjBtnResponse OK", "wait 1", "drag 0 -16" };
    }

    // The AK47 held, four zombie levels open.
    static string AK47Save()
    {
        string dir = Play.NewDataDir();
        File.AppendAllText(Path.Combine(dir, "prefs.txt"), "i\tP.curSelectedGun\t2\ni\tP.curSelectedSubGun\t2\ni\tW.bulletak47\t17\ni\tZombieModeLevel\t4\n");
        return dir;
    }

    static string Zombies(string level, params string[] more)
    {
        return Play.RunIn(AK47Save(), Lines(ZombieRoute(level), more));
    }

    // One headshot each takes the zombie (33 blood) and the medium boss (66), the next coming once the one
    // before is down; the boss (1100) falls to 13 more: all three down wins the level. Restart plays level 1
    // again, where two headshots take two (level 2's medium boss, 132, would stand).
    [Fact]
    public void ZombieModeIsWonWhenEveryZombieOfTheLevelIsKilled()
    {
        string[] shows = Zombies("Level1", Lines("show", Shot, "wait 1", "show", Shot, "wait 1", "show",
            "press PlayUI/playUI/FireBtn", "wait 2.5", "show", "release PlayUI/playUI/FireBtn", "wait 5",
            "click OverUI.ResponseQOverBtn RestartBtn", "wait 1", "drag 0 -16", Shot, "wait 1", Shot, "wait 1", "show")).Split("> show");
        Assert.Contains("PlayUI/playUI/killCount: \"0/3\"", shows[1]);
        Assert.Contains("PlayUI/playUI/killCount: \"1/3\"", shows[2]);
        Assert.Contains("PlayUI/playUI/killCount: \"2/3\"", shows[3]);
        Assert.Contains("scene map1, state QGAMEOVER, coins 2007", shows[4]);
        Assert.Contains("OverUI/qOver/result: \"YOU WIN!\"", shows[4]);
        Assert.Contains("OverUI/qOver/kills: \"3\"", shows[4]);
        Assert.Contains("OverUI/qOver/headShots: \"3\"", shows[4]);
        Assert.Contains("scene map1, state PLAY", shows[5]);
        Assert.Contains("PlayUI/playUI/killCount: \"2/3\"", shows[5]);
    }

    // Level 4: left alone, its first wave of three reaches the crystal and strikes it (7.2 a blow, each
    // zombie once a second) until its health is gone, 54 seconds in: the level is lost.
    [Fact]
    public void ZombieModeIsLostWhenTheCrystalFalls()
    {
        string[] shows = Zombies("Level4", "wait 20", "show", "wait 40", "show").Split("> show");
        Assert.Contains("scene map1, state PLAY", shows[1]);
        Assert.Contains("PlayUI/playUI/killCount: \"0/13\"", shows[1]);
        Assert.Contains("scene map1, state QGAMEOVER", shows[2]);
        Assert.Contains("OverUI/qOver/result: \"TIME UP\"", shows[2]);
        Assert.Contains("OverUI/qOver/levelObj/level: \"L:4\"", shows[2]);
    }

    // A decoy thrown at the start of level 4 draws the zombies past the crystal: for its 10 seconds the
    // crystal keeps its 1000 (the zombies reach it in 8.6 without one); once it is gone they turn back
    // and strike the crystal.
    [Fact]
    public void ZombiesGoForTheDecoyWhileItLasts()
    {
        object[] during = null, after = null;
        string output = Play.RunIn(AK47Save(), false, type =>
        {
            Type session = type("GameStart.Session");
            Action<string> execute = line => session.GetMethod("Execute").Invoke(null, new object[] { line });
            Func<object[]> read = () => new[] { type("ZombieQModeManager").GetField("crystalBlood").GetValue(null), type("Egg").GetField("bHasEgg").GetValue(null) };
            Array.ForEach(ZombieRoute("Level4"), execute);
            execute("click PlayUI.PlayBtnResponse Decoy");
            execute("wait 9");
            during = read();
            execute("wait 3");
            after = read();
        }, "show");
        Assert.Contains("PlayUI/eggCount: \"X2\"", output);
        Assert.Equal(new object[] { 1000f, true }, during);
        Assert.False((bool)after[1]);
        Assert.True((float)after[0] < 1000f);
    }

    static string[] Lines(params object[] parts)
    {
        System.Collections.Generic.List<string> lines = new System.Collections.Generic.List<string>();
        foreach (object part in parts)
            if (part is string[] more)
                lines.AddRange(more);
            else
                lines.Add((string)part);
        return lines.ToArray();
    }
}
