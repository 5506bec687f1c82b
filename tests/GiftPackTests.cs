/*
 * Checks the gift packs, the gift and new-player gift popups, and the map page's bags through
 * scripted clicks. It compares a run where purchases go unpaid with Play.RunPaid, where they
 * succeed. Pay requests show up as platform log lines in the slice after the click that made them,
 * since each slice runs up to the next show. A pack grants coins and items only when paid, and its
 * store button is then replaced by the next one.
 */
using Xunit;

public class GiftPackTests
{
    [Fact]
    public void OffersShowTheChosenBundleAndABoughtPackGrantsItsItemsAndSwapsTheButtons()
    {
        // BigGiftPacksBtn8 on the menu opens pack 3, while BigGiftPacksBtn4 in the store opens
        // pack 1. Sure on that pack adds 2000 coins (2000 to 4000) and leaves the medical count at
        // 3, and BigGiftPacksBtn5 takes the bought button's place.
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
        // In the unpaid run the pay callback reports unpaid, so the new-player gift leaves coins
        // at 2000 and its Close returns to MAP. The gift's Get sends a pay request, and closing
        // the gift, even after reopening it from the top bar, returns to WEAPON, the screen it was
        // opened over.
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
        // When paid, the new-player gift adds 5000 (2000 to 7000) and returns to MAP with a
        // message, and the gift adds 20000 more (to 27000).
        Assert.Contains("state MAP, coins 7000", shows[1]);
        Assert.Contains("ShowMessage/guiText: \"Gift received!\"", shows[1]);
        Assert.Contains("state WEAPON, coins 27000", shows[2]);
        Assert.DoesNotContain("Exception", Play.Errors(string.Join("", shows)));
    }

    // The gift popup is in the scene from boot, so the top bar's gift button opens it on the map page.
    [Fact]
    public void TheTopBarsGiftButtonOpensTheGiftAndCloseReturns()
    {
        string[] shows = Play.Run("wait 5", "click Menu.MenuBtnResponse Play", "click CommonUI.CommonBtnResponse LiBao", "show",
            "click GiftUI.GiftBtnResponse Close", "show").Split("> show");
        Assert.Contains("state GIFT", shows[1]);
        Assert.Contains("state MAP", shows[2]);
        Assert.DoesNotContain("Exception", Play.Errors(string.Join("", shows)));
    }

    // The bags are on the map page: outside it (the loading and the menu) a bag is not there to click.
    [Fact]
    public void ABagOpensItsPackOnlyOnTheMapPage()
    {
        // Bag4 is absent before the wait, present but not opening on the menu, and opens pack 1
        // only after Play reaches the map.
        string[] shows = Play.Run("click Bag4", "wait 5", "click Bag4", "show", "click Menu.MenuBtnResponse Play", "click Bag4", "show").Split("> show");
        Assert.Contains("no active object Bag4", shows[0]);
        Assert.DoesNotContain("GiftPacks01", shows[1]);
        Assert.Contains("GiftPacks01/Label: \"Gift pack 1\"", shows[2]);
    }

    // A swipe longer than 50 pixels shows the next bag; a shorter one leaves the bag.
    [Fact]
    public void ALongSwipeShowsTheNextBag()
    {
        string output = Play.Run("wait 5", "click Menu.MenuBtnResponse Play", "swipe Bag4 80 0", "swipe Bag5 10 0", "show Bag5", "show Bag9",
            "swipe Bag5 80 0", "show Bag5", "show Bag9");
        // Play.Shown returns one entry per show of that object, in order: the 10-pixel swipe
        // leaves Bag5 up, and the 80-pixel one hides it and brings up Bag9.
        Assert.Equal(new[] { "Store/map/GiftBagInMap/Bag5, active", "Store/map/GiftBagInMap/Bag5, inactive" }, Play.Shown(output, "Bag5", ""));
        Assert.Equal(new[] { "Store/map/GiftBagInMap/Bag9, inactive", "Store/map/GiftBagInMap/Bag9, active" }, Play.Shown(output, "Bag9", ""));
    }
}
