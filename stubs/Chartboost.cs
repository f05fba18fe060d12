// Stands in for the Chartboost SDK's binding: no ad network here, so it writes what it would show.
using System;

namespace Chartboost;

public static class CBBinding
{
    static bool initialised;
    public static void init(string appId, string appSignature) => initialised = true;
    public static void showInterstitial(string location) => Show("interstitial " + location);
    public static void showMoreApps() => Show("more apps");
    static void Show(string what) => Console.WriteLine(initialised ? "Chartboost " + what : "Chartboost is not initialised");
}
