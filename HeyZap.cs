using UnityEngine;

[System.Serializable]
public class HeyZap : MonoBehaviour
{
    public HeyZap()
    {

    }
	// Use this for initialization
	void Start ()
	{
	    HeyzapAds.start("YOUR_HEYZAP_PUBLISHER_ID", HeyzapAds.FLAG_NO_OPTIONS);
        // Shown right after start, so it may request an ad before one has loaded.
        HZInterstitialAd.show(string.Empty);
    }
	
	// Update is called once per frame
	void Update () {
	    
	}
}
