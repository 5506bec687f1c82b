/*
 * Checks the store's weapon, defense and top-bar tabs through clicks. The checks read the coin
 * balance, prices, counts and equip marks in each dump. A second run on the same directory
 * confirms that the equipped weapon persists.
 */
using Xunit;

public class StoreTabTests
{
    const string Open = "click Menu.MenuBtnResponse Play";

    [Fact]
    public void WeaponTabBuysWeaponsAndClipsAndEquipsThemForTheNextRun()
    {
        // Both runs share this directory, so the second sees what the first bought and equipped.
        string dir = Play.NewDataDir();
        string[] shows = Play.RunIn(dir, "wait 5", Open, "click Store.StoreBtnResponse Weapon",
            "click Store.WeaponBtnResponse LW3", "click Store.WeaponBtnResponse UnlockButton", "show",
            "click Store.WeaponBtnResponse LW5", "click Store.WeaponBtnResponse UnlockButton", "show",
            "click Store.WeaponBtnResponse LW2", "click Store.WeaponBtnResponse UnlockButton",
            "click Store.WeaponBtnResponse BuyClipsButton", "show").Split("> show");
        // shows[0] holds the output before the first show, where the store logs an unpaid pay
        // callback.
        Assert.Contains("[platform] AdPayCallback.SetCallback() -> unpaid", shows[0]);
        Assert.Contains("state WEAPON, coins 2000", shows[1]);
        // LW3 is sold for money, not coins, so unlocking it leaves the 2000 coins.
        Assert.Contains("wpPrice: \"$0.99\"", shows[1]);
        Assert.Contains("coins 2000", shows[2]);
        // LW5 costs 9000, more than the 2000 held, so the unlock is refused with a message.
        Assert.Contains("ShowMessage/guiText: \"Not enough coins!\"", shows[2]);
        Assert.Contains("wpPrice: \"9000\"", shows[2]);
        // Unlocking LW2 and buying its clips spend all 2000 coins, leaving it equipped with 8
        // clips.
        Assert.Contains("coins 0", shows[3]);
        Assert.Contains("Store/weapon/clips: \"8\"", shows[3]);
        Assert.Contains("Store/weapon/equip/Equipped: \"Equipped\"", shows[3]);
        Assert.DoesNotContain("wpPrice", shows[3]);

        shows = Play.RunIn(dir, "wait 5", Open, "click Store.StoreBtnResponse Weapon",
            "click Store.WeaponBtnResponse LW2", "show", "click Store.WeaponBtnResponse LW8",
            "click Store.WeaponBtnResponse EquipButton", "click Store.WeaponBtnResponse LW2", "show").Split("> show");
        Assert.Contains("wpName: \"AWP\"", shows[1]);
        Assert.Contains("Equipped: \"Equipped\"", shows[1]);
        Assert.DoesNotContain("wpPrice", shows[1]);
        // Equipping LW8 removes the Equipped mark from LW2.
        Assert.DoesNotContain("Equipped", shows[2]);
        Assert.DoesNotContain("Exception", Play.Errors(string.Join("", shows)));
    }

    [Fact]
    public void DefenseTabBuysMedkitsAndUpgradesTheDefenseLevel()
    {
        string output = Play.Run("wait 5", Open, "click Store.StoreBtnResponse Defense",
            "click Store.DefenseBtnResponse Add", "click Store.DefenseBtnResponse Add", "click Store.DefenseBtnResponse Reduce",
            "click Store.DefenseBtnResponse BuyM", "click Store.DefenseBtnResponse Upgrade", "show");
        // The 800 left of 2000 is the 1000 upgrade to level 1 plus 200 for the medkits.
        Assert.Contains("state DEFENSE, coins 800", output);
        Assert.Contains("Store/defense/medicalPrice: \"200\"", output);
        Assert.Contains("Store/medical: \"5\"", output);
        Assert.Contains("Store/defense/defensePoint: \"1\"", output);
        // Defense level 1 shows 9.1% armor, and level 2 needs 1500 coins.
        Assert.Contains("Store/defense/armorValue: \"9.1%\"", output);
        Assert.Contains("Store/defense/updateToNeed: \"Defense level 2 needs 1500 coins\"", output);
        Assert.DoesNotContain("Exception", Play.Errors(output));
    }

    [Fact]
    public void TopBarShowsTheCoinsWhenTheModeIsPickedAndOpensTheCoinShop()
    {
        // BuyM at the starting quantity costs 100 here, leaving 1900.
        string[] shows = Play.Run("wait 5", Open, "click Store.StoreBtnResponse Defense", "click Store.DefenseBtnResponse BuyM",
            "click CommonUI.CommonBtnResponse SwitchMode", "show", "click ModeUI.ModeBtnResponse elitebtn",
            "click ModeUI.ModeBtnResponse BeginButtom", "show", "click CommonUI.CommonBtnResponse CoinsBtn", "show").Split("> show");
        Assert.Contains("state MODE, coins 1900", shows[1]);
        Assert.Contains("Store/coins: \"1900\"", shows[1]);
        // After a mode is picked, the coins move from the store's label to CommonUI's.
        Assert.Contains("CommonUI/coins: \"1900\"", shows[2]);
        Assert.Contains("state SHOPCOINS", shows[3]);
        Assert.DoesNotContain("Exception", Play.Errors(string.Join("", shows)));
    }
}
