/*
 * Exercises daily sign-in across three runs on one data directory. Between runs, the test appends
 * yesterday's FirstGameTime to prefs.txt so that the next run counts as a new day. Each run claims
 * a day's reward. The checks cover the coins, the countdown, the reward items, and the sign
 * button's disappearance after day seven.
 */
using System;
using System.Globalization;
using System.IO;
using Xunit;

public class SignTests
{
    const string Open = "click Menu.MenuBtnResponse Play";

    // The save as a run of yesterday left it: FirstGameTime in the form Sign.cs writes (the short date).
    static void SignedYesterday(string dir, string save)
    {
        // The invariant culture's "d" pattern gives MM/dd/yyyy whatever the machine's culture is.
        string yesterday = DateTime.Now.AddDays(-1).ToString("d", CultureInfo.InvariantCulture);
        File.AppendAllText(Path.Combine(dir, "prefs.txt"), save + "s\tFirstGameTime\t" + yesterday + "\n");
    }

    [Fact]
    public void SignsInOneDayADayAndHidesTheSignButtonAfterDaySeven()
    {
        string dir = Play.NewDataDir();
        // Day 1 lifts the new save's 2000 coins to 3000; claiming Day2 on the same day leaves 3000
        // and shows the remaining time instead.
        string first = Play.RunIn(dir, "wait 5", Open, "click Store.MapBtnResponse SignBtn1", "click Sign.ClickSignBtn Day1", "show",
            "click Store.MapBtnResponse SignBtn2", "click Sign.ClickSignBtn Day2", "show");
        string[] shows = first.Split("> show");
        Assert.Contains("state MAP, coins 3000", shows[1]);
        Assert.Contains("Picture0/num: \"x1000\"", shows[1]);
        Assert.Contains("Store/signBtn/RemainTime: ", shows[1]);
        Assert.Contains("coins 3000", shows[2]);
        Assert.Contains("Store/sign/time1: ", shows[2]);

        // No extra save lines here, only the date that makes this run a new day.
        SignedYesterday(dir, "");
        string second = Play.RunIn(dir, "wait 5", Open, "click Store.MapBtnResponse SignBtn2", "click Sign.ClickSignBtn Day2", "show",
            "click Store.MapBtnResponse SignBtn3", "click Sign.ClickSignBtn Day3", "click Sign.ClickCloseBtn Close",
            "click Store.StoreBtnResponse Weapon", "click Store.WeaponBtnResponse LW2", "show",
            "click CommonUI.CommonBtnResponse SwitchMode", "click ModeUI.ModeBtnResponse BeginButtom", "click GiftUI.GiftBtnResponse Close",
            "click AESWComm.CommBtnResponse 1Equip", "click EquipUI.EuipeBtnResponse 3Item2", "show");
        shows = second.Split("> show");
        // The Day2 claim adds another 1000, giving 4000.
        Assert.Contains("state MAP, coins 4000", shows[1]);
        Assert.Contains("state WEAPON, coins 4000", shows[2]);
        Assert.Contains("wpName: \"AWP\"", shows[2]);
        // After the Day3 claim, AWP is listed without a price.
        Assert.DoesNotContain("wpPrice", shows[2]);
        Assert.Contains("items/Frame0/Num: \"QTY: 8\"", shows[3]);

        // signedDayIndex 6 makes this run's claim the seventh, which ends at 7000 coins.
        SignedYesterday(dir, "i\tsignedDayIndex\t6\n");
        string output = Play.RunIn(dir, "wait 5", Open, "click Store.MapBtnResponse SignBtn7", "click Sign.ClickSignBtn Day7",
            "click Store/signBtn", "click Store.StoreBtnResponse Weapon", "click Store.StoreBtnResponse TabMap", "show", "click Store/signBtn");
        Assert.Contains("state MAP, coins 7000", output);
        // Splitting on the message yields three parts only when it appears twice, once for each
        // click on the hidden sign button.
        Assert.Equal(3, output.Split("no active object Store/signBtn").Length);
        // The way to the equipment screen (mode picker, gift popup) is not the sign-in's.
        Assert.DoesNotContain("Exception", Play.Errors(first + second.Remove(second.IndexOf("> click CommonUI")) + output));
    }
}
