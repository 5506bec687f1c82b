/*
 * Checks the two ways the shop offers coins. A coin pack asks the billing platform for its product
 * and credits its coins only on a paid run. The free-coin buttons credit nothing when no video ad
 * is available.
 */
using Xunit;

public class CoinShopTests
{
    [Fact]
    public void CoinPackAsksBillingForItsProductAndGivesItsCoinsOnlyWhenPaid()
    {
        // Pack 2 adds 12000 to the starting 2000, giving 14000 on the shop state, the popup and
        // the store label. The unpaid run keeps 2000 and leaves no loading screen behind.
        string[] buyPack2 = { "wait 5", "click Menu.MenuBtnResponse Play", "click CommonUI.CommonBtnResponse CoinsBtn", "click BuyCoins2", "show" };
        string unpaid = Play.Run(buyPack2);
        Assert.Contains("[platform] Adunion4Unity.Pay(1, fob0002)", unpaid);
        Assert.Contains("state SHOPCOINS, coins 2000", unpaid);
        Assert.DoesNotContain("Loading...", unpaid);
        string paid = Play.RunPaid(buyPack2);
        Assert.Contains("[platform] AdPayCallback.SetCallback() -> paid", paid);
        Assert.Contains("state SHOPCOINS, coins 14000", paid);
        Assert.Contains("ShowPopup/PopupPanel/Picture0/num: \"x12000\"", paid);
        Assert.Contains("Store/coins: \"14000\"", paid);
        Assert.DoesNotContain("Loading...", paid);
        Assert.DoesNotContain("Exception", Play.Errors(unpaid + paid));
    }

    [Fact]
    public void StoreAndShopTabFreeCoinsWithoutAnAdGiveNothing()
    {
        string[] shows = Play.Run("wait 5", "click Menu.MenuBtnResponse Play", "click Store.StoreBtnResponse GetFreeCoins", "show",
            "click Store.StoreBtnResponse Shop", "click Store.ShopBtnResponse WatchAdButton", "show").Split("> show");
        // shows[0] holds the first button's ad message, printed before the first show.
        Assert.Contains("[ads] VideoAd02: no ad available", shows[0]);
        Assert.Contains("state MAP, coins 2000", shows[1]);
        Assert.Contains("[ads] VideoAd02: no ad available", shows[1]);
        Assert.Contains("state SHOP, coins 2000", shows[2]);
        Assert.DoesNotContain("Exception", Play.Errors(string.Join("", shows)));
    }
}
