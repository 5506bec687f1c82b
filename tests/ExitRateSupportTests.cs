/*
 * Drives the game through scripted clicks and checks the exit and support panels. Each script's
 * output is split at its show commands, so each slice holds one screen dump plus the platform
 * calls made by the clicks before the next show.
 */
using Xunit;

public class ExitRateSupportTests
{
    /// <summary>
    /// Expected log line for the quit call, shared by the exit panels of the menu and of the Fps1
    /// scene.
    /// </summary>
    const string Quit = "[platform] AndroidJavaClass(com.was.m.RewardManager).quitGame()";

    [Fact]
    public void ExitPanelsQuitThroughThePlatformAndCloseBackToTheirState()
    {
        string output = Play.Run("wait 5", "click Menu.MenuBtnResponse Exit", "show", "click Exit.ResponseExitBtn Rate",
            "click Exit.ResponseExitBtn Game1", "click Exit.ResponseExitBtn Game2", "click Exit.ResponseExitBtn Exit", "show",
            "click Exit.ResponseExitBtn Close", "show", "click Menu.MenuBtnResponse Play", "key Escape", "click Exit.ResponseExitBtn Close", "show");
        // Slice 1 holds the Rate, Game1, Game2 and Exit clicks, and slice 2 shows the panel still
        // up after the quit call. Slice 3 is Close back to MENU, and slice 4 is Close back to MAP
        // after Escape opened the panel over the map.
        string[] shows = output.Split("> show");
        Assert.Contains("state EXIT", shows[1]);
        Assert.Contains(Quit, shows[1]);
        Assert.Contains("[platform] OpenURL market://details?id=com.ixdanex.shootsniper", shows[1]);
        Assert.Contains("[platform] OpenURL market://details?id=com.gs.gunshoot", shows[1]);
        Assert.Contains("[platform] OpenURL market://details?id=com.deadstrike.ds", shows[1]);
        Assert.Contains("state EXIT", shows[2]);
        Assert.Contains("state MENU", shows[3]);
        Assert.Contains("state MAP", shows[4]);
        Assert.DoesNotContain("has no method", output);

        output = Play.RunScene("Fps1", "click MenuFps1.OnClick ShopBtn", "click ExitFps1.ShowExit Back", "show", "click ExitFps1.OnClick Rate",
            "click ExitFps1.OnClick Exit", "click ExitFps1.OnClick Close", "show");
        shows = output.Split("> show");
        Assert.Contains("scene Fps1, state EXIT", shows[1]);
        Assert.Contains("[platform] OpenURL market://details?id=com.ixdanex.shootsniper", shows[1]);
        Assert.Contains(Quit, shows[1]);
        Assert.Contains("scene Fps1, state SHOP2", shows[2]);
    }

    [Fact]
    public void SupportPanelOpensOverTheStoreAndOkRestoresIt()
    {
        string output = Play.Run("wait 5", "click Menu.MenuBtnResponse Play", "click KeFu.ShowKeFu Service", "show",
            "click KeFu.KeFuBtnResponse OK", "show");
        string[] shows = output.Split("> show");
        Assert.Contains("state KEFU", shows[1]);
        Assert.Contains("state MAP", shows[2]);
    }
}
