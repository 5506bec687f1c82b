using Xunit;

public class GiftPackTests
{
    [Fact]
    public void OffersShowTheChosenBundleAndABoughtPackGrantsItsItemsAndSwapsTheButtons()
    {
        string[] shows = Play.RunPaid("wait 5", "click Menu.MenuBtnResponse BigGiftPacksBtn8", "show",
            "click BuyBigGiftPacks.OnClickClose Close", "click Menu.MenuBtnResponse Play",
            "click Store.StoreBtnResponse BigGiftPacksBtn4", "show", "click BuyBigGiftPacks.OnClickSure Sure", "show").Split("> show");
        Assert.Contains("GiftPacks03/Label: \"Gift pack 3\"", shows[1]);
        Assert.DoesNotContain("GiftPacks01", shows[1]);
        Assert.Contains("GiftPacks01/Label: \"Gift pack 1\"", shows[2]);
        Assert.DoesNotContain("GiftPacks03", shows[2]);
        Assert.Contains("storeObj/BigGiftPacksBtn4/Label", shows[2]);
        Assert.Contains("[platform] Adunion4Unity.Pay(3, fob0004)", shows[2]);
        Assert.Contains("state MAP, coins 4000", shows[3]);
        Assert.Contains("Store/medical: \"3\"", shows[3]);
        Assert.Contains("storeObj/BigGiftPacksBtn5/Label", shows[3]);
        Assert.DoesNotContain("BigGiftPacksBtn4", shows[3]);
        Assert.DoesNotContain("GiftPacks0", shows[3]);
        Assert.DoesNotContain("Exception", Play.Errors(string.Join("", shows)));
    }

    [Fact]
    public void GiftAndNewPlayerGiftOpenCloseAndAreGrantedOnlyWhenPaid()
    {
        string[] shows = Play.Run("wait 5", "click Menu.MenuBtnResponse Play",
            "click CommonUI.CommonBtnResponse NewPLiBao", "click NewPGiftUI.NewPGiftBtnResponse Get", "show",
            "click NewPGiftUI.NewPGiftBtnResponse Close", "show",
            "click CommonUI.CommonBtnResponse SwitchMode", "click ModeUI.ModeBtnResponse BeginButtom",
            "click GiftUI.GiftBtnResponse Get", "show", "click GiftUI.GiftBtnResponse Close",
            "click CommonUI.CommonBtnResponse LiBao", "show", "click GiftUI.GiftBtnResponse Close", "show").Split("> show");
        Assert.Contains("[platform] AdPayCallback.SetCallback() -> unpaid", shows[0]);
        Assert.Contains("state NEWPGIFT, coins 2000", shows[1]);
        Assert.Contains("state MAP, coins 2000", shows[2]);
        Assert.Contains("[platform] Adunion4Unity.Pay(7, fob0008)", shows[2]);
        Assert.Contains("state GIFT, coins 2000", shows[3]);
        Assert.Contains("state GIFT", shows[4]);
        Assert.Contains("state WEAPON, coins 2000", shows[5]);
        Assert.DoesNotContain("Exception", Play.Errors(string.Join("", shows)));

        shows = Play.RunPaid("wait 5", "click Menu.MenuBtnResponse Play",
            "click CommonUI.CommonBtnResponse NewPLiBao", "click NewPGiftUI.NewPGiftBtnResponse Get", "show",
            "click CommonUI.CommonBtnResponse SwitchMode", "click ModeUI.ModeBtnResponse BeginButtom",
            "click GiftUI.GiftBtnResponse Get", "show", "click CommonUI.CommonBtnResponse SwitchMode", "wait 1").Split("> show");
        Assert.Contains("state MAP, coins 7000", shows[1]);
        Assert.Contains("ShowMessage/guiText: \"Gift received!\"", shows[1]);
        Assert.Contains("state WEAPON, coins 27000", shows[2]);
        Assert.DoesNotContain("Exception", Play.Errors(string.Join("", shows)));
    }
}
