// Stand-in for the MoPub ad SDK: knows the ad units loaded, the banners up and the interstitials requested,
// and logs each step. It shows no ad.
using System.Collections.Generic;
using UnityEngine;

public enum MoPubAdPosition { TopLeft, TopCenter, TopRight, Centered, BottomLeft, BottomCenter, BottomRight }

public static class MoPub
{
	static readonly HashSet<string> bannerUnits = new HashSet<string>(), interstitialUnits = new HashSet<string>(), loaded = new HashSet<string>();
	static readonly Dictionary<string, MoPubAdPosition> banners = new Dictionary<string, MoPubAdPosition>();

	public static void loadBannerPluginsForAdUnits(string[] adUnits)
	{
		bannerUnits.UnionWith(adUnits);
		Engine.Log("[ad] MoPub banner units: " + string.Join(", ", adUnits));
	}

	public static void loadInterstitialPluginsForAdUnits(string[] adUnits)
	{
		interstitialUnits.UnionWith(adUnits);
		Engine.Log("[ad] MoPub interstitial units: " + string.Join(", ", adUnits));
	}

	public static void createBanner(string adUnitId, MoPubAdPosition position)
	{
		if (!bannerUnits.Contains(adUnitId))
		{
			Engine.Log("[ad] MoPub banner unit " + adUnitId + " was not loaded");
			return;
		}
		banners[adUnitId] = position;
		Engine.Log("[ad] MoPub banner " + adUnitId + " shown at " + position);
	}

	public static void destroyBanner(string adUnitId)
	{
		Engine.Log("[ad] MoPub banner " + adUnitId + (banners.Remove(adUnitId) ? " destroyed" : " is not shown"));
	}

	public static void requestInterstitialAd(string adUnitId, string keywords)
	{
		if (!interstitialUnits.Contains(adUnitId))
		{
			Engine.Log("[ad] MoPub interstitial unit " + adUnitId + " was not loaded");
			return;
		}
		// The unit counts as loaded at once, with no event, unlike MoPub, which loads over the
		// network and reports back by callback.
		loaded.Add(adUnitId);
		Engine.Log("[ad] MoPub interstitial " + adUnitId + " loaded");
	}

	public static void showInterstitialAd(string adUnitId)
	{
		Engine.Log("[ad] MoPub interstitial " + adUnitId + (loaded.Remove(adUnitId) ? " shown" : " is not loaded"));
	}
}
