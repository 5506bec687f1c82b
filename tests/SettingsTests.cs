/*
 * Checks the settings on the popup and on the store's set tab, and that their values persist. Each
 * test runs in its own data directory, and a second RunIn on the same directory stands for the
 * next launch. After each show, the text dump is compared. The last test calls SettingR directly
 * through reflection.
 */
using Xunit;

public class SettingsTests
{
    /// <summary>
    /// Command that opens the map screen from the main menu after the opening wait; each
    /// game-driven test here starts with it.
    /// </summary>
    const string Open = "click Menu.MenuBtnResponse Play";

    [Fact]
    public void SettingsTurnTheSoundOffAndSaveTheSensitivityAndSmoothSpeedForTheNextRun()
    {
        string dir = Play.NewDataDir();
        // The popup's sensitivity slider is set to 0.5 before OK. Later the store's own
        // sensitivity and smooth speed sliders are moved to 0.8 and 0.2.
        string[] shows = Play.RunIn(dir, "wait 5", Open, "click SettingUI.ShowSetting Settings",
            "click SettingUI.SettingBtnResponse MOn", "slide SettingUI/settingUI/sensitivity 0.5", "click SettingUI.SettingBtnResponse OK",
            "show", "click SettingUI.ShowSetting Settings", "show", "click SettingUI.SettingBtnResponse OK",
            "click Store.StoreBtnResponse Set", "show", "slide Store/set/sensitivity 0.8", "slide Store/set/smoothSpeedSlider 0.2", "show").Split("> show");
        // OK closes the popup and returns to the map state, so no settingUI path is left in the
        // dump.
        Assert.Contains("state MAP", shows[1]);
        Assert.DoesNotContain("SettingUI/settingUI", shows[1]);
        Assert.Contains("state SETTING", shows[2]);
        // After one MOn click, reopening the popup shows Sound off and no Sound on label.
        Assert.Contains("SettingUI/settingUI/soundOff/Label: \"Sound off\"", shows[2]);
        Assert.DoesNotContain("Sound on", shows[2]);
        // The 0.5 set on the popup reads 0.60 on the store's set tab, and the store slider's 0.8
        // reads 1.80.
        Assert.Contains("Store/set/sensitivityV: \"0.60\"", shows[3]);
        Assert.Contains("Store/set/sensitivityV: \"1.80\"", shows[4]);
        Assert.Contains("Store/set/smoothSpeedLabel: \"0.60\"", shows[4]);

        // A second run on the same directory must show both values that the first run saved.
        string output = Play.RunIn(dir, "wait 5", Open, "click Store.StoreBtnResponse Set", "show");
        Assert.Contains("Store/set/sensitivityV: \"1.80\"", output);
        Assert.Contains("Store/set/smoothSpeedLabel: \"0.60\"", output);
        // Errors from both runs are checked together, so a failure in either one fails the test.
        Assert.DoesNotContain("Exception", Play.Errors(string.Join("", shows) + output));
    }

    [Fact]
    public void ChosenLanguageChangesTheLabelsAndTextsAtOnceAndStartsTheNextRun()
    {
        string dir = Play.NewDataDir();
        // Choosing Chinese must relabel the set tab, the popup and the defense tab in the same
        // run.
        string[] shows = Play.RunIn(dir, "wait 5", Open, "click Store.StoreBtnResponse Set", "show",
            "choose Store/set/Language Chinese", "show", "click SettingUI.ShowSetting Settings", "show",
            "click SettingUI.SettingBtnResponse OK", "click Store.StoreBtnResponse Defense", "show").Split("> show");
        Assert.Contains("Store/set/languageTitle: \"Language\"", shows[1]);
        Assert.Contains("Store/set/languageTitle: \"语言\"", shows[2]);
        Assert.Contains("Store/set/sensitivityTitle: \"灵敏度\"", shows[2]);
        Assert.Contains("SettingUI/settingUI/musicTitle: \"音乐\"", shows[3]);
        Assert.Contains("Store/defense/updateToNeed: \"升级到防御等级1需要1000金币\"", shows[4]);

        // The next run opens the defense tab first, so the Chinese text comes from the saved
        // choice and not from a fresh pick.
        string output = Play.RunIn(dir, "wait 5", Open, "click Store.StoreBtnResponse Defense", "show",
            "click Store.StoreBtnResponse Set", "show");
        Assert.Contains("Store/defense/updateToNeed: \"升级到防御等级1需要1000金币\"", output);
        Assert.Contains("Store/set/languageTitle: \"语言\"", output);
        Assert.DoesNotContain("Exception", Play.Errors(string.Join("", shows) + output));
    }

    // SettingR has no caller in the game: a saved setting is read back by another instance, as the next run would.
    [Fact]
    public void SavedSettingIsReadBack()
    {
        // The callback fills these slots so their values can be asserted after the run returns.
        object[] read = new object[2];
        Play.RunIn(Play.NewDataDir(), false, type =>
        {
            System.Type setting = type("SettingR");
            object saved = System.Activator.CreateInstance(setting);
            setting.GetMethod("setSound").Invoke(saved, new object[] { false });
            setting.GetMethod("setSensitivityValue").Invoke(saved, new object[] { 0.8f });
            setting.GetMethod("saveSetting").Invoke(saved, null);
            // A fresh instance starts with none of the first one's fields, so initSetting must
            // read the values that saveSetting stored.
            object loaded = System.Activator.CreateInstance(setting);
            setting.GetMethod("initSetting").Invoke(loaded, null);
            read[0] = setting.GetMethod("isSound").Invoke(loaded, null);
            read[1] = setting.GetMethod("getSensitivityValue").Invoke(loaded, null);
        });
        Assert.Equal(false, read[0]);
        // Equal compares the boxed results, so the sensitivity must come back as the float 0.8f.
        Assert.Equal(0.8f, read[1]);
    }
}
