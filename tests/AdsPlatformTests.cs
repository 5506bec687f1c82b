using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Reflection;
using Xunit;

public class AdsPlatformTests
{
    const string Platform = "[platform] AndroidJavaClass(com.was.m.RewardManager).";
    static readonly string[] ToTheMatch =
    {
        "wait 5", "click Menu.MenuBtnResponse Play", "click Store.MapBtnResponse Map4", "click LevelS.LevelBtnResponse Play", "wait 1",
    };
    static readonly string AdServer = Path.Combine(AppContext.BaseDirectory, "AdServer");

    // A data folder after a first start: the ad list and its images are downloaded.
    static string Downloaded()
    {
        string dir = Play.NewDataDir();
        Play.RunIn(dir, "wait 1");
        return dir;
    }

    static string RunWithoutAdServer(string dir, params string[] lines)
    {
        Environment.SetEnvironmentVariable("GAME_HOSTS", "game.lansator.com=127.0.0.1:1");
        try
        {
            return Play.RunIn(dir, lines);
        }
        finally
        {
            Environment.SetEnvironmentVariable("GAME_HOSTS", null);
        }
    }

    static int Count(string text, string part)
    {
        return text.Split(part).Length - 1;
    }

    // The first start fetches the list into WL.wat and each image beside it (the banner shows the fallback
    // image meanwhile); the next start shows the cached images with the server down. An image whose download
    // fails (the server has no such file) leaves the cached one as it was.
    [Fact]
    public void AdListIsSavedWithItsImagesAndTheNextStartShowsItFromTheCache()
    {
        string dir = Play.NewDataDir();
        string first = Play.RunIn(dir, "show", "wait 1");
        Assert.Contains("gui texture gameImg(Clone) at 560,10 size 60x60", first);
        Assert.Equal(File.ReadAllText(Path.Combine(AdServer, "ads.xml")), File.ReadAllText(Path.Combine(dir, "WL.wat")));
        foreach (string image in new string[] { "gunshoot.png", "deadstrike.png", "zombiefull.png" })
            Assert.Equal(File.ReadAllBytes(Path.Combine(AdServer, image)), File.ReadAllBytes(Path.Combine(dir, image)));

        string second = RunWithoutAdServer(dir, "wait 5", "show");
        Assert.Contains("gui texture gunshoot.png at 20,400 size 100x50", second);
        Assert.Contains("gui texture deadstrike.png at 125,400 size 80x50", second);

        // GameBtnManager.DownloadImg(GameWL) has no caller in the game, so it is called on the running manager.
        Play.RunIn(dir, false, type =>
        {
            object ad = Activator.CreateInstance(type("GameWL"));
            ad.GetType().GetField("img").SetValue(ad, "http://game.lansator.com/lansaTor/img/none.png");
            ad.GetType().GetField("filename").SetValue(ad, "gunshoot.png");
            object manager = type("GameBtnManager").GetField("gameBtnManager").GetValue(null);
            manager.GetType().GetMethod("DownloadImg", new Type[] { ad.GetType() }).Invoke(manager, new object[] { ad });
        }, "wait 1");
        Assert.Equal(File.ReadAllBytes(Path.Combine(AdServer, "gunshoot.png")), File.ReadAllBytes(Path.Combine(dir, "gunshoot.png")));
    }

    // Each state draws its flagged banners in a row from its position (the cached and the fetched list give
    // one banner per ad); a pressed banner opens its package: a URL, or the store page of a game.
    [Fact]
    public void BannersShowInTheirStatesAndOpenTheirPackage()
    {
        string[] shows = Play.RunIn(Downloaded(), new string[] { "wait 5", "show", "click Menu.MenuBtnResponse Exit", "show",
            "click Exit.ResponseExitBtn Close", "click Menu.MenuBtnResponse Play", "show", "gui 0" }.Concat(ToTheMatch.Skip(2))
            .Concat(new string[] { "show", "gui 0" }).ToArray()).Split("> show");
        Assert.Contains("scene UI2, state MENU", shows[1]);
        Assert.Equal(2, Count(shows[1], "gui texture"));
        Assert.Contains("gui button 0 at 20,400 size 100x50", shows[1]);
        Assert.Contains("gui texture deadstrike.png at 125,400 size 80x50", shows[1]);
        Assert.Contains("state EXIT", shows[2]);
        Assert.Contains("gui texture gunshoot.png at 250,330", shows[2]);
        Assert.Contains("gui texture deadstrike.png at 355,330", shows[2]);
        Assert.Contains("state MAP", shows[3]);
        Assert.Contains("gui texture gunshoot.png at 560,10", shows[3]);
        Assert.DoesNotContain("gui texture deadstrike", shows[3]);
        Assert.Contains("[platform] OpenURL market://details?id=com.gs.gunshoot", shows[3]);
        Assert.Contains("scene map4, state PLAY", shows[4]);
        Assert.Contains("gui texture deadstrike.png at 300,10", shows[4]);
        Assert.DoesNotContain("gui texture gunshoot", shows[4]);
        Assert.Contains("[platform] OpenURL http://www.deadstrike.example/", shows[4]);
    }

    // Outside the menu the full-screen ad (interval 20 s, twice) shows centred; its close button hides it,
    // it comes back only after the interval, and not a third time. Of two full-screen ads, one shows at a time.
    [Fact]
    public void FullScreenAdShowsOutsideTheMenuByItsIntervalAndCountAndCloses()
    {
        const string FullAd = "gui texture zombiefull.png at 200,120 size 400x240";
        string[] shows = RunWithoutAdServer(Downloaded(), "wait 5", "show", "click Menu.MenuBtnResponse Play", "show", "gui 1", "wait 1",
            "show", "wait 10", "show", "wait 11", "show", "gui 1", "wait 30", "show").Split("> show");
        Assert.DoesNotContain(FullAd, shows[1]);
        Assert.Contains(FullAd, shows[2]);
        Assert.Contains("gui button 1 at 555,120 size 45x46", shows[2]);
        Assert.DoesNotContain(FullAd, shows[3]);
        Assert.DoesNotContain(FullAd, shows[4]);
        Assert.Contains(FullAd, shows[5]);
        Assert.DoesNotContain(FullAd, shows[6]);

        string dir = Downloaded();
        string list = File.ReadAllText(Path.Combine(dir, "WL.wat"));
        int at = list.IndexOf("<ad>", list.IndexOf("Dead Strike"));
        string full = list.Substring(at, list.IndexOf("</ad>", at) + 5 - at);
        File.WriteAllText(Path.Combine(dir, "WL.wat"), list.Replace(full, full + full.Replace("Zombie Full", "Zombie Full 2")));
        string two = RunWithoutAdServer(dir, "wait 5", "click Menu.MenuBtnResponse Play", "show");
        Assert.Equal(1, Count(two, FullAd));
    }

    // FileManager keeps its files in the app folder above the persistent data path (Android) and writes and
    // reads them whole; a missing file throws.
    [Fact]
    public void FileManagerSavesAndReadsWholeFilesInTheAndroidFolder()
    {
        string dir = Play.NewDataDir();
        Play.RunIn(dir, false, type =>
        {
            Type fm = type("FileManager");
            object file = Activator.CreateInstance(fm);
            string path = (string)fm.GetMethod("PathForFile").Invoke(file, new object[] { "note.bin" });
            Assert.Equal(Path.Combine(dir, "note.bin"), path);
            fm.GetMethod("SaveNativeFile").Invoke(file, new object[] { new byte[] { 1, 2, 3 }, path });
            Assert.Equal(new byte[] { 1, 2, 3 }, (byte[])fm.GetMethod("ReadFile").Invoke(file, new object[] { path }));
            TargetInvocationException missing = Assert.Throws<TargetInvocationException>(() =>
                fm.GetMethod("ReadFile").Invoke(file, new object[] { Path.Combine(dir, "none.bin") }));
            Assert.IsType<FileNotFoundException>(missing.InnerException);
        });
        Assert.Equal(new byte[] { 1, 2, 3 }, File.ReadAllBytes(Path.Combine(dir, "note.bin")));
    }

    // The scene's DownloadTexture shows the ad server's image on its UITexture at the image's pixel size.
    [Fact]
    public void DownloadTextureShowsTheImageAtItsPixelSize()
    {
        string output = Play.Run("wait 1", "show DownloadTexture");
        Assert.Equal("400 240", Play.Shown(output, "DownloadTexture", "UITexture.width")[0] + " " + Play.Shown(output, "DownloadTexture", "UITexture.height")[0]);
    }

    // Rate, Share, the store's tasks, achievements and ranks, and the pause panel's More reach the platform.
    [Fact]
    public void MenuHooksReachThePlatform()
    {
        string output = Play.Run(new string[] { "wait 5", "click Menu.MenuBtnResponse Rate", "click Menu.MenuBtnResponse Share",
            "click Menu.MenuBtnResponse Play", "click Store.StoreBtnResponse Task", "click Store.StoreBtnResponse ACHV",
            "click Store.MapBtnResponse Rank2" }.Concat(ToTheMatch.Skip(2)).Concat(new string[] { "click PlayUI.PlayBtnResponse Pause",
            "click PauseUI.PauseBtnResponse More" }).ToArray());
        Assert.Contains("[platform] OpenURL market://details?id=com.ixdanex.shootsniper", output);
        Assert.Contains(Platform + "ShareOther()", output);
        Assert.Contains(Platform + "showQuests(0)", output);
        Assert.Contains(Platform + "ShowAchievementsRequested(1)", output);
        Assert.Contains(Platform + "ShowLeaderboardsRequested(1, 2)", output);
        Assert.Contains(Platform + "ShowMoreGames()", output);
    }

    // Statistics reach the platform only with IsTongJi on (set before the statistics start).
    [Fact]
    public void StatisticsReachThePlatformOnlyWithTongJiOn()
    {
        const string Statistics = "[platform] AndroidJavaClass(com.augsdkcalldeep.UnityCallDeepAug).startGameLevels(";
        Assert.DoesNotContain(Statistics, Play.Run(ToTheMatch));
        string on = Play.RunIn(Play.NewDataDir(), false, type =>
        {
            Type game = type("GameR");
            object instance = game.GetField("Instance").GetValue(null);
            game.GetField("IsTongJi").SetValue(instance, true);
            type("StatisticsTool").GetField("_instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
        }, ToTheMatch);
        Assert.Contains(Statistics, on);
    }

    // Back home from a match, the scene's new SDK manager copy is destroyed and one stays.
    [Fact]
    public void ASecondSdkManagerIsDestroyedAndTheFirstStays()
    {
        string home = Play.Run(ToTheMatch.Concat(new string[] { "click PlayUI.PlayBtnResponse Pause", "click PauseUI.PauseBtnResponse Exit", "wait 1", "show", "show IOSSDK" }).ToArray());
        Assert.Contains("scene UI2, state GIFT", home);
        Assert.Equal(2, home.Split("> show IOSSDK")[1].Split("IOSSDK, active").Length);
    }

}
