// Stands in for the app's Java ad plugin that AdmobInterstitial reaches through AndroidJavaObject:
// no ad network here, so it writes the interstitial it would display.
using System;

namespace com.example.googleplayplugin;

public class playads
{
    string unitId;
    public void playintads(string unitId) => this.unitId = unitId;
    public bool isInterstitialLoaded() => unitId != null;
    public void displayInterstitial() => Console.WriteLine("AdMob interstitial " + unitId);
}
