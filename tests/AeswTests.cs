/*
 * Drives the game from the menu into the AESW tab screens on a fresh save seeded with extra prefs
 * entries, then checks the state line, coin count and labels each "show" prints. Run makes a new
 * data folder, gives it a first start, appends the test's entries to prefs.txt and plays ToAesw
 * followed by the test's own lines in a second start. The output is split at each "> show", so
 * each element after the first holds one shown screen.
 */
using System.IO;
using System.Linq;
using Xunit;

public class AeswTests
{
    // From the menu through the mode picker's Begin (and the first-time gift popup) to the AESW tabs.
    static readonly string[] ToAesw =
    {
        "wait 5", "click Menu.MenuBtnResponse Play", "click CommonUI.CommonBtnResponse SwitchMode",
        "click ModeUI.ModeBtnResponse BeginButtom", "click GiftUI.GiftBtnResponse Close",
    };

    /// <summary>
    /// Each save entry is one prefs.txt line of a tab-separated tag, key and value; an empty save
    /// string adds nothing and leaves the default 2000 coins.
    /// </summary>
    static string[] Run(string save, params string[] lines)
    {
        string dir = Play.NewDataDir();
        Play.RunIn(dir, "wait 5");
        File.AppendAllText(Path.Combine(dir, "prefs.txt"), save);
        string output = Play.RunIn(dir, ToAesw.Concat(lines).ToArray());
        // Any exception in the run's error output fails the test, even when every screen looks
        // right.
        Assert.DoesNotContain("Exception", Play.Errors(output));
        // Element 0 is everything before the first show, so shown[n] is the screen at the n-th
        // show.
        return output.Split("> show");
    }

    [Fact]
    public void WeaponPanelEquipsUpgradesBuysClipsAndSwitchesCategory()
    {
        // The W.activesl8g entry makes the SL8G owned, so its first screen offers Equip instead of
        // an unlock price. Equip, Upgrade and a clip purchase then bring the coins from 2000 down
        // to 400. Switching to the handgun category puts Weapon1 on a locked ANACONDA.
        string[] shown = Run("i\tW.activesl8g\t1\n",
            "click AESWComm.CommBtnResponse 1Equip", "click EquipUI.EuipeBtnResponse 5MainWeapon",
            "click WeaponUI.WeaponBtnResponse Weapon1", "show",
            "click WeaponUI.WeaponBtnResponse Equip", "click WeaponUI.WeaponBtnResponse Upgrade",
            "click WeaponUI.WeaponBtnResponse ClipSprite", "show",
            "click WeaponUI.WeaponBtnResponse 5HandGun", "click WeaponUI.WeaponBtnResponse Weapon1", "show");
        Assert.Contains("state WEAPON, coins 2000", shown[1]);
        Assert.Contains("weaponObj/wpName: \"SL8G\"", shown[1]);
        Assert.Contains("weaponObj/Equip/Label: \"Equip\"", shown[1]);
        Assert.Contains("state WEAPON, coins 400", shown[2]);
        Assert.Contains("weaponObj/equip/Label: \"Equipped\"", shown[2]);
        Assert.Contains("weaponObj/upgrade/upgradeTo: \"Upgrade to LV2\"", shown[2]);
        Assert.Contains("weaponObj/clipSize: \"8\"", shown[2]);
        Assert.Contains("weaponObj/wpName: \"ANACONDA\"", shown[3]);
        Assert.Contains("weaponObj/unlock/gold/unlockPrice: \"2500\"", shown[3]);
    }

    // The ANACONDA costs 2500 of the 2000 coins, the AWP 1500.
    [Fact]
    public void UnlockBuysTheWeaponOnlyWithEnoughCoins()
    {
        // The refused ANACONDA unlock shows a message and leaves the 2000 coins and its price as
        // they were. The AWP unlock then leaves 2000 − 1500 = 500, on both the state line and the
        // CommonUI label, and swaps the price for Equip.
        string[] shown = Run("",
            "click AESWComm.CommBtnResponse 0Weapon", "click WeaponUI.WeaponBtnResponse 5HandGun",
            "click WeaponUI.WeaponBtnResponse Weapon1", "click WeaponUI.WeaponBtnResponse UnLockGold", "show",
            "click WeaponUI.WeaponBtnResponse 4Snipe", "click WeaponUI.WeaponBtnResponse UnLockGold", "show");
        Assert.Contains("state WEAPON, coins 2000", shown[1]);
        Assert.Contains("ShowMessage/guiText: \"Not enough coins!\"", shown[1]);
        Assert.Contains("weaponObj/unlock/gold/unlockPrice: \"2500\"", shown[1]);
        Assert.Contains("state WEAPON, coins 500", shown[2]);
        Assert.Contains("weaponObj/wpName: \"AWP\"", shown[2]);
        Assert.Contains("weaponObj/Equip/Label: \"Equip\"", shown[2]);
        Assert.DoesNotContain("unlockPrice", shown[2]);
        Assert.Contains("CommonUI/coins: \"500\"", shown[2]);
    }

    [Fact]
    public void EquipmentBuysAndEquipsProps()
    {
        // Gloves cost 800 (2000 → 1200) and the Frag Grenade 150 (1200 → 1050). Each bought prop
        // is marked Equiped at once. Equipping Frame0 moves the mark off Frame1, so this list
        // shows one equipped prop at a time.
        string[] shown = Run("",
            "click AESWComm.CommBtnResponse 1Equip", "show",
            "click EquipUI.EuipeBtnResponse Frame0/ButtonBuy", "show",
            "click EquipUI.EuipeBtnResponse 3Item2", "click EquipUI.EuipeBtnResponse Frame1/ButtonBuy", "show",
            "click EquipUI.EuipeBtnResponse Frame0/ButtonEquip", "show");
        Assert.Contains("state EQUIP, coins 2000", shown[1]);
        Assert.Contains("equipObj/0Glove/Label: \"Gloves\"", shown[1]);
        Assert.Contains("items/Frame0/Num: \"QTY: 0\"", shown[1]);
        Assert.Contains("coins 1200", shown[2]);
        Assert.Contains("items/Frame0/Num: \"QTY: 1\"", shown[2]);
        Assert.Contains("items/Frame0/equip: \"Equiped\"", shown[2]);
        Assert.DoesNotContain("0Glove/Label", shown[2]);
        Assert.Contains("coins 1050", shown[3]);
        Assert.Contains("items/Frame1/Title: \"Frag Grenade\"", shown[3]);
        Assert.Contains("items/Frame1/equip: \"Equiped\"", shown[3]);
        Assert.Contains("items/Frame0/equip: \"Equip\"", shown[3]);
        Assert.Contains("items/Frame0/equip: \"Equiped\"", shown[4]);
        Assert.Contains("items/Frame1/equip: \"Equip\"", shown[4]);
    }

    [Fact]
    public void BundlesAddPropsOnlyWhenBought()
    {
        // The four bundles cost more than the 30000 coins: coins end at 0 with the refusal
        // message. The quantities on both lists show which props arrived, while Frame1 of each
        // list stays at QTY 0.
        string[] shown = Run("i\tP.coins\t30000\n",
            "click AESWComm.CommBtnResponse 2Shop", "show",
            "click ShopUI.ShopBtnResponse buy1", "click ShopUI.ShopBtnResponse buy2",
            "click ShopUI.ShopBtnResponse buy3", "click ShopUI.ShopBtnResponse buy4",
            "click AESWComm.CommBtnResponse 1Equip", "show",
            "click EquipUI.EuipeBtnResponse 3Item2", "show");
        Assert.Contains("state SHOP2, coins 30000", shown[1]);
        Assert.Contains("state EQUIP, coins 0", shown[2]);
        Assert.Contains("Not enough coins!", shown[2]);
        Assert.Contains("items/Frame0/Num: \"QTY: 5\"", shown[2]);
        Assert.Contains("items/Frame1/Num: \"QTY: 0\"", shown[2]);
        Assert.Contains("items/Frame2/Num: \"QTY: 5\"", shown[2]);
        Assert.Contains("items/Frame0/Num: \"QTY: 16\"", shown[3]);
        Assert.Contains("items/Frame1/Num: \"QTY: 0\"", shown[3]);
        Assert.Contains("items/Frame2/Num: \"QTY: 10\"", shown[3]);
    }

    [Fact]
    public void AttributeScreenShowsTheSavedResults()
    {
        // The saved counters come back as the attribute screen's two lines: the CWin, CLost,
        // CKills and CHeadShots totals as WIN/LOST/KILLS/HS, and EKills as BEST KILLS.
        string[] shown = Run("i\tP.CWin\t3\ni\tP.CLost\t2\ni\tP.CKills\t41\ni\tP.CHeadShots\t7\ni\tP.EKills\t25\n",
            "click AESWComm.CommBtnResponse 3Nature", "show");
        Assert.Contains("state Attribute", shown[1]);
        Assert.Contains("attributeObj/cmode: \"WIN:3 LOST:2 KILLS:41 HS:7\"", shown[1]);
        Assert.Contains("attributeObj/emode: \"BEST KILLS:25\"", shown[1]);
    }
}
