// Stand-in for the ad SDK's entry point: no ad is ever available, so no callback runs.
using System;

public static class AdTool
{
    public enum AdShowType
    {
        TableScreenAd01,
        TableScreenAd02,
        TableScreenAd03,
        VideoAd01,
        VideoAd02,
        VideoAd03,
        VideoAd05,
        VideoAd06,
        VideoAd07,
        VideoAd14
    }

    public static void ShowAdAndVideo(AdShowType type, Action success = null, Action cancel = null)
    {
        Console.WriteLine("[ads] " + type + ": no ad available");
    }
}
