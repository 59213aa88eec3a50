/*
 * A Unity test component that, on start, merges every dictionary entry's banner and interstitial
 * ad unit IDs into two arrays and passes them to MoPub's plugin loaders. It then draws four IMGUI
 * buttons that create or destroy one banner and request or show one interstitial, using IDs also
 * listed in those dictionaries.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class testads : MonoBehaviour
{
	string[] _bannerAdUnits;
	string[] _interstitialAdUnits;
    /// <summary>
    /// Keys are network names; Start reads only the values, so the key text has no effect.
    /// </summary>
    Dictionary<string, string[]> _bannerDict = new Dictionary<string, string[]>() {
        { "MoPub", new string[] { "YOUR_BANNER_AD_UNIT_ID_1", "YOUR_BANNER_AD_UNIT_ID_2" } },
    };

    Dictionary<string, string[]> _interstitialDict = new Dictionary<string, string[]>() {
        { "MoPub", new string[] { "YOUR_INTERSTITIAL_AD_UNIT_ID_1", "YOUR_INTERSTITIAL_AD_UNIT_ID_2" } },
    };

    // Use this for initialization
	void Start ()
	{
        var bannerIds = new string[] { };
        var interstitialIds = new string[] { };

        foreach(var ids in _bannerDict.Values) {
            // Union drops duplicates, so an ID listed under two keys is passed once.
            bannerIds = bannerIds.Union(ids).ToArray();
        }

        foreach(var ids in _interstitialDict.Values) {
            interstitialIds = interstitialIds.Union(ids).ToArray();
        }
        MoPub.loadBannerPluginsForAdUnits(bannerIds);
        MoPub.loadInterstitialPluginsForAdUnits(interstitialIds);
    }
	
	// Update is called once per frame
	void Update ()
	{
	}

    void OnGUI()
    {
        if (GUI.Button(new Rect(10,70,150,50), "REQUEST BANNER"))
        {
            Debug.Log("Clicked the button with text");
            MoPub.createBanner("YOUR_BANNER_AD_UNIT_ID_1", MoPubAdPosition.BottomCenter);
        } 

        if (GUI.Button(new Rect(10, 130, 150, 50), "DESTORY BANNER")) {
            Debug.Log("Clicked the button with text");
            MoPub.destroyBanner("YOUR_BANNER_AD_UNIT_ID_1");
        }
        if (GUI.Button(new Rect(10,210,150,50), "REQUEST FULL"))
        {
            Debug.Log("Clicked the button with text");
            // Requests the interstitial; SHOW FULL later shows the ad for this same ID.
            MoPub.requestInterstitialAd("YOUR_INTERSTITIAL_AD_UNIT_ID_2", string.Empty);
        }

        if (GUI.Button(new Rect(10,300,150,50), "SHOW FULL"))
        {
            Debug.Log("Clicked the button with text");
            MoPub.showInterstitialAd("YOUR_INTERSTITIAL_AD_UNIT_ID_2");
        }
    }
}
