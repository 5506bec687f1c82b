using System.IO;
using Xunit;

public class FrontEndTests
{
    [Fact]
    public void BootShowsLoadingThenMenu()
    {
        string output = Play.Run("show", "wait 5", "show");
        Assert.Contains("Weapon Count:20", output);
        Assert.Contains("gloves count:3", output);
        Assert.Contains("scene UI2, state GIFT, coins 2000", output);
        Assert.Contains("scene UI2, state MENU, coins 2000", output);
        Assert.DoesNotContain("Exception", Play.Errors(output));
    }

    [Theory]
    [InlineData("Play", "state MAP")]
    [InlineData("Set", "state SET")]
    [InlineData("Exit", "state EXIT")]
    [InlineData("More", "state EXIT")]
    public void MenuButtonsOpenTheirScreens(string button, string state)
    {
        string output = Play.Run("wait 5", "click Menu.MenuBtnResponse " + button, "show");
        Assert.Contains(state, output);
        Assert.DoesNotContain("Exception", Play.Errors(output));
    }

    [Fact]
    public void FreeCoinsWithoutAnAdGiveNothing()
    {
        string output = Play.Run("wait 5", "click Menu.MenuBtnResponse GetFreeCoins", "wait 1", "show");
        Assert.Contains("[ads] VideoAd01: no ad available", output);
        Assert.Contains("state MENU, coins 2000", output);
    }

    [Fact]
    public void TheNextRunReadsTheSave()
    {
        string dir = Play.NewDataDir();
        string prefs = Path.Combine(dir, "prefs.txt");
        Play.RunIn(dir, "wait 5");
        Assert.Contains("s\tlanguage\tenglish", File.ReadAllText(prefs));
        File.AppendAllText(prefs, "i\tP.coins\t1234\n");
        Assert.Contains("coins 1234", Play.RunIn(dir, "show"));
        Assert.Contains("s\tlanguage\tenglish", File.ReadAllText(prefs));
        Assert.Contains("coins 2000", Play.Run("show"));
    }
}
