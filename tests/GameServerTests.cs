/*
 * Exercises the game's server calls: redeeming codes from the exchange dialog in settings, and
 * logging in by device number. Redeem results persist in the data directory, so repeating a code
 * in a later run checks that a code works only once. A GAME_HOSTS mapping to a closed port checks
 * the connection error path. Login is driven by reflection, and its result is read from both the
 * output and the saved prefs file.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using Xunit;

public class GameServerTests
{
    // From the menu to the store's settings, where the redeem button opens the dialog.
    static readonly string[] OpenRedeem =
    {
        "wait 5", "click Menu.MenuBtnResponse Play", "click Store.StoreBtnResponse Set", "click Exchange.ShowExchange Redeem",
    };

    static string[] Redeem(string code)
    {
        // Types the code into the dialog's input, submits it and dumps the screen, so each call
        // adds one slice after splitting at "> show".
        return new string[] { "type exchangeObj/input " + code, "click Exchange.ExchangeBtnResponse Exchange", "show" };
    }

    [Fact]
    public void RedeemCodeGrantsItsGoodOnceAndClosesTheDialog()
    {
        string dir = Play.NewDataDir();
        // An unknown code keeps the dialog open with coins unchanged; the valid one adds 500 (2000
        // to 2500) and returns to SET with the dialog gone.
        string[] shows = Play.RunIn(dir, OpenRedeem.Concat(Redeem("NOSUCH")).Concat(Redeem("GIFT500")).ToArray()).Split("> show");
        Assert.Contains("state EXCHANGE, coins 2000", shows[1]);
        Assert.Contains("ShowMessage/guiText: \"Invalid code.\"", shows[1]);
        Assert.Contains("state SET, coins 2500", shows[2]);
        Assert.Contains("ShowMessage/guiText: \"Got 500 Coins.\"", shows[2]);
        Assert.DoesNotContain("exchangeObj", shows[2]);

        string used = Play.RunIn(dir, OpenRedeem.Concat(Redeem("GIFT500")).ToArray());
        Assert.Contains("state EXCHANGE, coins 2500", used);
        Assert.Contains("ShowMessage/guiText: \"Invalid code.\"", used);

        // Points the server host at port 1 on the loopback address so the request is refused; the
        // finally block clears it for later runs.
        Environment.SetEnvironmentVariable("GAME_HOSTS", "game.example=127.0.0.1:1");
        string down;
        try
        {
            down = Play.Run(OpenRedeem.Concat(Redeem("GIFT2000")).ToArray());
        }
        finally
        {
            Environment.SetEnvironmentVariable("GAME_HOSTS", null);
        }
        Assert.Contains("state EXCHANGE, coins 2000", down);
        Assert.Contains("ShowMessage/guiText: \"Connection refused\"", down);
        Assert.DoesNotContain("Exception", Play.Errors(string.Join("", shows) + used + down));
    }

    // GameManagerInterface.loginByDevNo has no caller in the game, so it is started as a coroutine on GameR.
    static string Login(string dir, string devn, string name, int head)
    {
        string output = Play.RunIn(dir, false, type =>
        {
            object server = type("GameR").GetField("gameManagerInterface").GetValue(null);
            object login = server.GetType().GetMethod("loginByDevNo").Invoke(server, new object[] { 2, devn, 1, head, name, null, null });
            object games = type("GameR").GetField("Instance").GetValue(null);
            games.GetType().GetMethod("StartCoroutine", new Type[] { typeof(IEnumerator) }).Invoke(games, new object[] { login });
        }, "wait 1");
        Assert.DoesNotContain("Exception", Play.Errors(output));
        // Appends the saved prefs so callers can assert on the keys the login wrote.
        return output + File.ReadAllText(Path.Combine(dir, "prefs.txt"));
    }

    [Fact]
    public void LoginByDeviceNumberTakesThePlayerFromTheServerAndTheDeviceKeepsIt()
    {
        string dir = Play.NewDataDir();
        string first = Login(dir, "device-1", "Ann", 3);
        Assert.Matches("session:[0-9a-f]{32}", first);
        Assert.Contains("s\tP.pid\t1\n", first);
        Assert.Contains("s\tP.name\tAnn\n", first);
        Assert.Contains("i\tP.head\t3\n", first);
        Assert.Contains("i\tp.bdata\t0\n", first);

        // With the prefs deleted, the second login's player can only come from the server: it
        // returns the first player's id, name and head, not the new ones passed in.
        File.Delete(Path.Combine(dir, "prefs.txt"));
        string again = Login(dir, "device-1", "Bob", 5);
        Assert.Matches("session:[0-9a-f]{32}", again);
        Assert.Contains("s\tP.pid\t1\n", again);
        Assert.Contains("s\tP.name\tAnn\n", again);
        Assert.Contains("i\tP.head\t3\n", again);
    }
}
