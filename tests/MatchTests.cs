using System;
using System.IO;
using Xunit;

public class MatchTests
{
    // Play on Ghost Ship level 14 with the AK47 held and the Kevlar vest worn: the match starts with the
    // level's five gangsters, the player stands at map 4's position 3 ((14 - 1) % 5) holding slot 3 (AK47), blood is
    // 100 + 50, and the play panel shows the AK47's ammo, the kills and the level.
    [Fact]
    public void PlayStartsTheMatchWithTheSelectedGunAtTheLevelsPosition()
    {
        string dir = Play.NewDataDir();
        File.AppendAllText(Path.Combine(dir, "prefs.txt"), "i\tSniperModeLevelGhostShip\t14\ni\tP.curSelectedGun\t2\ni\tP.curSelectedSubGun\t2\n"
            + "i\tW.bulletak47\t17\ni\tP.countarmor2\t1\ni\tP.curSelectedArmor\t1\n");
        Type gameObject = null;
        string show = Play.RunIn(dir, false, type => gameObject = type("UnityEngine.GameObject"), "wait 5",
            "click Menu.MenuBtnResponse Play", "click Store.MapBtnResponse Map4", "click LevelS.LevelBtnResponse Play", "wait 1", "show").Split("> show")[1];
        Assert.Contains("scene map4, state PLAY, coins 2000", show);
        Assert.Contains("PlayUI/playUI/gunClip: \"17/4\"", show);
        Assert.Contains("PlayUI/playUI/killCount: \"0/5\"", show);
        Assert.Contains("PlayUI/playUI/curLevelObj/curLevel: \"L14\"", show);
        Assert.Contains("PlayUI/bloodSlider/Label: \"150/100\"", show);
        Func<string, object> find = name => gameObject.GetMethod("Find").Invoke(null, new object[] { name });
        object player = gameObject.GetMethod("FindGameObjectWithTag").Invoke(null, new object[] { "Player" });
        object transform = gameObject.GetProperty("transform").GetValue(player);
        Assert.Equal("(430.0, 1.0, 15.0)", transform.GetType().GetProperty("position").GetValue(transform).ToString());
        Assert.NotNull(find("Slot3"));
        Assert.Null(find("Slot1"));
        Assert.DoesNotContain("Exception", Play.Errors(show));
    }

    // The offered weapon, the AK47 that the player holding the G18 lacks, bought with coins during the match becomes
    // the held one: slot 3 is shown and the play panel shows its ammo. The AWP is offered next (its icon at the
    // panel's size); once it is bought too, no weapon is left to offer and the offer is hidden.
    [Fact]
    public void TheOfferedWeaponBoughtInTheMatchIsHeld()
    {
        string dir = Play.NewDataDir();
        File.AppendAllText(Path.Combine(dir, "prefs.txt"), "i\tP.coins\t6500\n");
        string output = Play.RunIn(dir, "wait 5", "click Menu.MenuBtnResponse Play", "click Store.MapBtnResponse Map4",
            "click LevelS.LevelBtnResponse Play", "wait 1", "show tjWpSprite", "click PlayUI.PlayBtnResponse RecommandWP", "show",
            "click TJWpUI.TJWpBtnResponse Unlock", "show", "show Slot3", "click PlayUI.PlayBtnResponse RecommandWP", "show",
            "click TJWpUI.TJWpBtnResponse Unlock", "show tjWpSprite", "show TJWpUI/tJWpUI/gunSprite");
        string[] shows = output.Split("> show");
        Assert.Contains("state WPTJ", shows[2]);
        Assert.Contains("TJWpUI/tJWpUI/gunName: \"AK47\"", shows[2]);
        Assert.Equal(new[] { "100" }, Play.Shown(output, "TJWpUI/tJWpUI/gunSprite", "UISprite.width"));
        Assert.Contains("PlayUI/playUI/gunClip: \"0/5\"", shows[2]);
        Assert.Contains("scene map4, state PLAY, coins 1500", shows[3]);
        Assert.Contains("PlayUI/playUI/gunClip: \"0/4\"", shows[3]);
        Assert.DoesNotContain("TJWpUI", shows[3]);
        Assert.Equal(new[] { "PlayerObj/Player/FPSCamera/MainCamera/Weapons/Slot3, active" }, Play.Shown(output, "Slot3", ""));
        Assert.Contains("TJWpUI/tJWpUI/gunName: \"AWP\"", shows[5]);
        Assert.Equal(new[] { "PlayUI/tjWpSprite, active", "PlayUI/tjWpSprite, inactive" }, Play.Shown(output, "tjWpSprite", ""));
    }

    // Pause shows the pause panel; Resume returns to the match; the panel's restart loads the level
    // again; Exit goes home to UI2 behind the progress bar, whose scripts start again without an exception.
    [Fact]
    public void PauseResumesRestartsAndGoesHome()
    {
        string[] shows = Play.Run("wait 5", "click Menu.MenuBtnResponse Play", "click Store.MapBtnResponse Map4", "click LevelS.LevelBtnResponse Play",
            "wait 1", "click PlayUI.PlayBtnResponse Pause", "show", "click PauseUI.PauseBtnResponse Resume", "show",
            "click PlayUI.PlayBtnResponse Pause", "click OverUI.ResponseQOverBtn RestartBtn", "wait 1", "show",
            "click PlayUI.PlayBtnResponse Pause", "click PauseUI.PauseBtnResponse Exit", "show", "wait 1", "show").Split("> show");
        Assert.Contains("scene map4, state PAUSE", shows[1]);
        Assert.Contains("PauseUI/qPause/sensitivityValue", shows[1]);
        Assert.Contains("scene map4, state PLAY", shows[2]);
        Assert.DoesNotContain("PauseUI/qPause", shows[2]);
        Assert.Contains("GameResR Destroy", shows[2]);
        Assert.Contains("scene map4, state PLAY", shows[3]);
        Assert.DoesNotContain("PauseUI/qPause", shows[3]);
        Assert.Contains("scene map4, state PROGRESS", shows[4]);
        Assert.Contains("scene UI2, state GIFT", shows[5]);
        Assert.DoesNotContain("Exception", Play.Errors(string.Join("", shows)));
    }

    // Killing level 1's gangster (two headshots with the AK47) wins: the result shows the win and pays the
    // reward of 30, which the next run reads back; Next loads level 2.
    [Fact]
    public void AWinPaysTheRewardAndGoesOnToTheNextLevel()
    {
        string dir = Play.NewDataDir();
        File.AppendAllText(Path.Combine(dir, "prefs.txt"), "i\tP.curSelectedGun\t2\ni\tP.curSelectedSubGun\t2\ni\tW.bulletak47\t17\n");
        string[] shows = Play.RunIn(dir, "wait 5", "click Menu.MenuBtnResponse Play", "click Store.MapBtnResponse Map4", "click LevelS.LevelBtnResponse Play",
            "wait 1", "drag 100 -16", "press PlayUI/playUI/FireBtn", "release PlayUI/playUI/FireBtn", "wait 0.1", "press PlayUI/playUI/FireBtn",
            "release PlayUI/playUI/FireBtn", "wait 2", "show", "click OverUI.ResponseQOverBtn NextLevelBtn", "wait 1", "show").Split("> show");
        Assert.Contains("scene map4, state QGAMEOVER, coins 2030", shows[1]);
        Assert.Contains("OverUI/qOver/result: \"YOU WIN!\"", shows[1]);
        Assert.Contains("OverUI/qOver/levelObj/level: \"L1\"", shows[1]);
        Assert.Contains("scene map4, state PLAY", shows[2]);
        Assert.Contains("PlayUI/playUI/curLevelObj/curLevel: \"L2\"", shows[2]);
        Assert.Contains("state GIFT, coins 2030", Play.RunIn(dir, "show"));
    }

    // The new-player gift opens over the match, which stops with its time; Close goes back to play and the time counts on.
    [Fact]
    public void TheNewPlayerGiftOpensInTheMatchAndClosesBackToPlay()
    {
        string[] shows = Play.Run("wait 5", "click Menu.MenuBtnResponse Play", "click Store.MapBtnResponse Map4", "click LevelS.LevelBtnResponse Play",
            "wait 1", "click PlayUI.PlayBtnResponse NewGift", "wait 2", "show", "click NewPGiftUI.NewPGiftBtnResponse Close", "wait 2", "show").Split("> show");
        Assert.Contains("scene map4, state NEWPGIFT", shows[1]);
        Assert.Contains("PlayUI/playUI/leftTimeObj/leftTime: \"60\"", shows[1]);
        Assert.Contains("scene map4, state PLAY", shows[2]);
        Assert.Contains("PlayUI/playUI/leftTimeObj/leftTime: \"55\"", shows[2]);
        Assert.DoesNotContain("Exception", Play.Errors(string.Join("", shows)));
    }

    // A lost match (the player shot down, the revival refused) shows YOU FAIL with the rate dialog over it:
    // Rate opens the store page, Close goes back to the result; Restart plays the level again, and after
    // another loss the menu button goes home to UI2.
    [Fact]
    public void ALossOffersRatingAndRestartsOrGoesHome()
    {
        string output = Play.RunIn(Play.NewDataDir(), false, type =>
        {
            Action<string> execute = line => type("GameStart.Session").GetMethod("Execute").Invoke(null, new object[] { line });
            Type gameObject = type("UnityEngine.GameObject");
            Action lose = () =>
            {
                gameObject.GetMethod("SendMessage", new Type[] { typeof(string), typeof(object), type("UnityEngine.SendMessageOptions") })
                    .Invoke(gameObject.GetMethod("FindGameObjectWithTag").Invoke(null, new object[] { "Player" }), new object[] { "ApplyDamage", 1000f, 1 });
                execute("click PlayUI.PlayBtnResponse cancleBtn");
                execute("wait 1");
            };
            Array.ForEach(new[] { "wait 5", "click Menu.MenuBtnResponse Play", "click Store.MapBtnResponse Map4", "click LevelS.LevelBtnResponse Play", "wait 1" }, execute);
            lose();
            Array.ForEach(new[] { "show", "click PlayRateFps1.PlayRateBtnResponse Rate", "click PlayRateFps1.PlayRateBtnResponse Close", "show",
                "click OverUI.ResponseQOverBtn RestartBtn", "wait 1", "show" }, execute);
            lose();
            Array.ForEach(new[] { "click OverUI.ResponseQOverBtn MenuBtn", "wait 2", "show" }, execute);
        });
        string[] shows = output.Split("> show");
        Assert.Contains("scene map4, state QGAMEOVER", shows[1]);
        Assert.Contains("OverUI/qOver/result: \"YOU FAIL\"", shows[1]);
        Assert.Contains("PlayRateFps1/playRateFps1/Label: \"Rate this game\"", shows[1]);
        Assert.Contains("[platform] OpenURL market://details?id=", shows[1]);
        Assert.Contains("scene map4, state QGAMEOVER", shows[2]);
        Assert.DoesNotContain("Rate this game", shows[2]);
        Assert.Contains("scene map4, state PLAY", shows[3]);
        Assert.Contains("scene UI2, state GIFT", shows[4]);
    }

    // The front end makes the game object that outlives the scenes once and counts each play: back from a
    // match there is still one such object, and two plays.
    [Fact]
    public void TheLastingGameObjectIsMadeOnceAndThePlaysCounted()
    {
        string seen = "";
        Play.RunIn(Play.NewDataDir(), false, type =>
        {
            Action<string> execute = line => type("GameStart.Session").GetMethod("Execute").Invoke(null, new object[] { line });
            Array.ForEach(new[] { "wait 5", "click Menu.MenuBtnResponse Play", "click Store.MapBtnResponse Map4", "click LevelS.LevelBtnResponse Play",
                "wait 1", "click PlayUI.PlayBtnResponse Pause", "click PauseUI.PauseBtnResponse Exit", "wait 2" }, execute);
            object[] games = (object[])type("UnityEngine.GameObject").GetMethod("FindGameObjectsWithTag").Invoke(null, new object[] { "GamePlay" });
            seen = games.Length + " " + type("GameR").GetField("PlayNum").GetValue(null);
        });
        Assert.Equal("1 2", seen);
    }
}
