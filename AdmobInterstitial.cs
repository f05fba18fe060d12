/*
 * Asks an Android Java object on Awake to load an interstitial, then polls it every frame and
 * displays the ad once loaded.
 */
using UnityEngine;

[System.Serializable]
public class AdmobInterstitial : MonoBehaviour {
    static AdmobInterstitial s_Controller;
    static AndroidJavaObject jo;
    static int iTime;

    public bool bol_ = true;
    public static string InterUnit_Id = "YOUR_ADMOB_INTERSTITIAL_UNIT_ID";

    void Awake() {
        s_Controller = this;
        jo = new AndroidJavaObject("com.example.googleplayplugin.playads");
        jo.Call("playintads", InterUnit_Id);
    }

    void Update() {
        if (jo.Call<bool>("isInterstitialLoaded") && bol_) {
            // Clearing the flag first stops later frames from showing it again.
            bol_ = false;
            jo.Call("displayInterstitial");
        }
    }
}
