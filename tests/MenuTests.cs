/*
 * Builds the menu scene through Program with console output captured, then drives single frames
 * and checks the printed draw calls, sounds, level loads, URLs and ad calls. The constructor sets
 * a 1600 by 960 screen, resets the stored music value to 0, builds the scene, and keeps the output
 * of Start in start. Frame clears the capture first, so each returned string holds only one
 * frame's lines. GUI, PlayerPrefs, Application and Console are static and shared between tests, so
 * each test starts from the values the constructor sets again.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class MenuTests
{
    readonly StringWriter console = new();
    readonly GameObject scene;
    readonly string start;

    public MenuTests()
    {
        Console.SetOut(console);
        Screen.width = 1600;
        Screen.height = 960;
        // Stored before Scene runs Start, so Start always begins from 0 even after an earlier test
        // changed the shared static value; StartPlaysTheMusicAndStoresIt then expects Start to
        // have stored 1.
        PlayerPrefs.SetInt("music", 0);
        scene = Program.Scene();
        start = console.ToString();
    }

    string Frame(string line)
    {
        // Without this clear, the output of earlier frames and of Start would stay in the returned
        // string and satisfy or break the assertions.
        console.GetStringBuilder().Clear();
        Program.Frame(scene, line);
        return console.ToString();
    }

    [Fact]
    public void MenuIsDrawnScaledAndEmptySpaceTakesNoClick()
    {
        // One line and then end of input, so Main runs the empty first frame and then this single
        // click before its read loop stops.
        Console.SetIn(new StringReader("click 500 500\n"));
        // Builds a second scene of its own and passes 1234 as the stored highscore, which the
        // label assertion below expects to see.
        Program.Main(new[] { "1600", "960", "1234" });
        string output = console.ToString();
        Assert.Contains("Box 0,0 1600x960 menu\n", output);
        Assert.Contains("Label 1350,76 922x132 menu  1234\n", output);
        Assert.DoesNotMatch("PlayClipAtPoint|LoadLevel|OpenURL", output);
    }

    [Fact]
    public void StartPlaysTheMusicAndStoresIt()
    {
        Assert.Contains("Play music", start);
        Assert.Equal(1, PlayerPrefs.GetInt("music"));
    }

    [Fact]
    public void PlayLoadsTheGameSceneUnderTheLoadingOverlay()
    {
        string play = Frame("click 100 770");
        Assert.Contains("PlayClipAtPoint click\nLoadLevel GameScene\n", play);
        Assert.EndsWith("Box 0,0 1600x960 loading\n", play);
    }

    [Fact]
    public void RateOpensTheStorePage() => Assert.Contains(
        "PlayClipAtPoint click\nOpenURL https://play.google.com/store/apps/details?id=com.example.sprintgame\n", Frame("click 1300 760"));

    [Fact]
    public void MusicToggleMutesWithItsClickAndUnmutesWithout()
    {
        Assert.Contains("PlayClipAtPoint click\nStop music\n", Frame("click 1300 900"));
        Assert.Equal(0, PlayerPrefs.GetInt("music"));
        Assert.DoesNotContain("PlayClipAtPoint", Frame("click 100 770"));
        string unmute = Frame("click 1300 900");
        Assert.Contains("Play music", unmute);
        Assert.DoesNotContain("PlayClipAtPoint", unmute);
        Assert.Equal(1, PlayerPrefs.GetInt("music"));
    }

    [Fact]
    public void MoreShowsChartboostMoreAppsOnAndroidOnly()
    {
        Assert.Contains("PlayClipAtPoint click\nChartboost more apps\n", Frame("click 100 900"));
        // Lasts only for this test, because the next constructor calls Program.Scene, which sets
        // the platform back to Android.
        Application.platform = RuntimePlatform.LinuxPlayer;
        string desktop = Frame("click 100 900");
        Assert.Contains("PlayClipAtPoint click\n", desktop);
        Assert.DoesNotContain("Chartboost", desktop);
    }

    [Fact]
    public void AdmobInterstitialShowsOnceInTheFirstFrame()
    {
        Assert.Contains("AdMob interstitial YOUR_ADMOB_INTERSTITIAL_UNIT_ID", Frame(""));
        Assert.DoesNotContain("AdMob", Frame(""));
    }

    [Fact]
    public void ChartboostInterstitialShowsAtStartAndOnEachEscape()
    {
        Assert.Contains("Chartboost interstitial Default", start);
        Assert.Contains("Chartboost interstitial Default", Frame("key Escape"));
        Assert.DoesNotContain("Chartboost", Frame(""));
    }

    [Fact]
    public void HeyzapInterstitialShowsAtStart() => Assert.Contains("Heyzap interstitial", start);
}
