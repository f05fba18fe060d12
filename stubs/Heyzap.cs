// Stands in for the Heyzap SDK: no ad network here, so it writes the ad it would show.
using System;

public static class HeyzapAds
{
    public const int FLAG_NO_OPTIONS = 0;
    internal static bool started;
    public static void start(string publisherId, int options) => started = true;
}

public static class HZInterstitialAd
{
    public static void show(string tag) => Console.WriteLine(HeyzapAds.started ? "Heyzap interstitial " + tag : "Heyzap is not started");
}
