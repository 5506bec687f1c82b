/*
 * Static hooks for store, rating, sharing, exit, download, leaderboard, achievement and quest
 * features. Rating and download open the game's store page; the other hooks hand their call to the
 * Java side. c always returns true.
 */
using UnityEngine;

public class U3dCallAndroid
{
    public static bool bOK=true;
    public static string a=string.Empty;
    public static GameObject payObj;
    public static string payRetMethod;
    public static string data=string.Empty;

    public static bool c()
    {
        return true;
    }

    public static bool IsAndroidPlatForm()
    {
        return Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer;
    }

    public static void ShowMoreGames()
    {
        new AndroidJavaClass("com.was.m.RewardManager").CallStatic("ShowMoreGames");
    }

    public static void rateGame()
    {
        Application.OpenURL("market://details?id=" + GameR.packageName);
    }

    public static void showRateGame()
    {
        new AndroidJavaClass("com.was.m.RewardManager").CallStatic("showRateGame");
    }

    public static void ShareOther()
    {
        new AndroidJavaClass("com.was.m.RewardManager").CallStatic("ShareOther");
    }

    public static void OpenExitDialog()
    {
        new AndroidJavaClass("com.was.m.RewardManager").CallStatic("OpenExitDialog");
    }

    public static void OpenDownload(string pName)
    {
        Application.OpenURL("market://details?id=" + pName);
    }

    public static void ShowLeaderboardsRequested(int maxlevel, int type)
    {
        new AndroidJavaClass("com.was.m.RewardManager").CallStatic("ShowLeaderboardsRequested", maxlevel, type);
    }

    public static void ShowAchievementsRequested(int maxlevel)
    {
        new AndroidJavaClass("com.was.m.RewardManager").CallStatic("ShowAchievementsRequested", maxlevel);
    }

    public static void showQuests(string killcount)
    {
        new AndroidJavaClass("com.was.m.RewardManager").CallStatic("showQuests", killcount);
    }
}
