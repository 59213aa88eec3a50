// Stand-in for the Jalvonix ad engine (a component on "Camera"): keeps which full ads were asked for and
// whether a banner is up, and logs each call. It shows no ad.
using System.Collections.Generic;
using UnityEngine;

public class JalvonixAdsENGINE : MonoBehaviour
{
	public readonly List<string> fullAdsAsked = new List<string>();
	public int bannerPosition = -1;

	public void getFullAds(string placement)
	{
		fullAdsAsked.Add(placement);
		Engine.Log("[ad] full ad " + placement + " asked");
	}

	public void RequestBanner(int position)
	{
		Engine.Log("[ad] banner " + (bannerPosition == position ? "already at " : "requested at ") + (position == 0 ? "bottom" : "top"));
		bannerPosition = position;
	}

	public void destoryBannerAds()
	{
		Engine.Log("[ad] banner " + (bannerPosition < 0 ? "none to destroy" : "destroyed"));
		bannerPosition = -1;
	}
}
