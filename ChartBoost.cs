using UnityEngine;

[System.Serializable]
public class ChartBoost : MonoBehaviour
{
    public ChartBoost() { }
	// Use this for initialization
	void Start ()
	{
	    // Init must run before any showInterstitial call.
	    Chartboost.CBBinding.init("YOUR_CHARTBOOST_APP_ID","YOUR_CHARTBOOST_APP_SIGNATURE");
        Chartboost.CBBinding.showInterstitial("Default");
    }
	
	// Update is called once per frame
	void Update () {
	    // Each back-key release requests another interstitial, with no limit on repeats.
	    if (Input.GetKeyUp(KeyCode.Escape))
	    {
            Chartboost.CBBinding.showInterstitial("Default");
	    }
	}
}
