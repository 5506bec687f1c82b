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
        Assert.DoesNotContain("Exception", show);
    }

    // The offered weapon (G18) bought with coins during the match becomes the held one: slot 1 is shown
    // and the play panel shows its ammo.
    [Fact]
    public void TheOfferedWeaponBoughtInTheMatchIsHeld()
    {
        string dir = Play.NewDataDir();
        File.AppendAllText(Path.Combine(dir, "prefs.txt"), "i\tP.curSelectedGun\t2\ni\tP.curSelectedSubGun\t2\ni\tW.bulletak47\t17\n");
        Type gameObject = null;
        string[] shows = Play.RunIn(dir, false, type => gameObject = type("UnityEngine.GameObject"), "wait 5", "click Menu.MenuBtnResponse Play",
            "click Store.MapBtnResponse Map4", "click LevelS.LevelBtnResponse Play", "wait 1", "click PlayUI.PlayBtnResponse RecommandWP", "show",
            "click TJWpUI.TJWpBtnResponse Unlock", "show").Split("> show");
        Assert.Contains("state WPTJ", shows[1]);
        Assert.Contains("TJWpUI/tJWpUI/gunName: \"G18\"", shows[1]);
        Assert.Contains("PlayUI/playUI/gunClip: \"17/4\"", shows[1]);
        Assert.Contains("scene map4, state PLAY, coins 1000", shows[2]);
        Assert.Contains("PlayUI/playUI/gunClip: \"0/5\"", shows[2]);
        Assert.DoesNotContain("TJWpUI", shows[2]);
        Func<string, object> find = name => gameObject.GetMethod("Find").Invoke(null, new object[] { name });
        Assert.NotNull(find("Slot1"));
        Assert.Null(find("Slot3"));
    }

    // Pause shows the pause panel; Resume returns to the match; the panel's restart loads the level
    // again; Exit goes home to UI2 behind the progress bar.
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
        Assert.Contains("scene UI2, state MAP", shows[5]);
        Assert.DoesNotContain("NullReferenceException", string.Join("", shows));
    }
}
