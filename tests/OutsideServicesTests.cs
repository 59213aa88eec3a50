/*
 * Checks outside services through the Player: how a stored purchase id becomes remove-ads settings
 * and id files, and the ad test scene's banner and interstitial calls. Purchases are planted by
 * writing PlayerPrefs in the test process into the same data folder that the Player then runs on.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class OutsideServicesTests
{
	// The billing plug-in leaves a completed purchase in PlayerPrefs "productId"; here the test's own call does.
	static string Purchased(string product, out string data)
	{
		data = Game.NewDataFolder();
		// Pointing the test process at the run's data folder makes the PlayerPrefs write land
		// where the Player will read it.
		Application.persistentDataPath = data;
		PlayerPrefs.SetString("productId", product);
		return Game.Run("wait 0.5\nprefs\n", "ToolWindow", data);
	}

	[Fact]
	public void TheFullPackPurchaseTurnsIntoRemoveAdsAndTheIdFiles()
	{
		string data;
		string output = Purchased("com.selrazo.mobilelighterfullpack", out data);
		Assert.Contains("[billing] init: no purchases", output);
		// The full pack must set both id keys to RemoveAds, set success, delete the original key
		// and write ID1.txt in the data folder and in its cache folder.
		Assert.Contains("productId1 = RemoveAds\n", output);
		Assert.Contains("productId0 = RemoveAds\n", output);
		Assert.Contains("success = 1\n", output);
		Assert.DoesNotContain("productId =", output);
		Assert.Equal("productId1\n", File.ReadAllText(Path.Combine(data, "ID1.txt")));
		Assert.Equal("productId1\n", File.ReadAllText(Path.Combine(data, "cache", "ID1.txt")));
	}

	[Fact]
	public void AnyOtherProductUnlocksNothing()
	{
		string data;
		string output = Purchased("com.selrazo.other", out data);
		Assert.DoesNotContain("RemoveAds", output);
		// Any other product leaves no RemoveAds key and no id file.
		Assert.False(File.Exists(Path.Combine(data, "ID1.txt")));
	}

	[Fact]
	public void ARunWithoutAPurchaseUnlocksNothing()
	{
		Assert.DoesNotContain("RemoveAds", Game.Run("wait 0.5\nprefs\n"));
	}

	[Fact]
	public void TheMoPubScreenRequestsAndDestroysABannerAndRequestsAndShowsAnInterstitial()
	{
		// Six presses of the same button bracket the banner show and destroy taps. Two of those
		// presses come before any load, and one comes again after the show, when the interstitial
		// is expected not to be loaded.
		string output = Game.Run("wait 0.5\ntap 85 327\ntap 85 97\ntap 85 157\ntap 85 237\ntap 85 327\ntap 85 327\n", "TestAd");
		Assert.Contains("[ad] MoPub banner units: YOUR_BANNER_AD_UNIT_ID_1, YOUR_BANNER_AD_UNIT_ID_2\n"
			+ "[ad] MoPub interstitial units: YOUR_INTERSTITIAL_AD_UNIT_ID_1, YOUR_INTERSTITIAL_AD_UNIT_ID_2\n"
			+ "[log] Clicked the button with text\n[ad] MoPub interstitial YOUR_INTERSTITIAL_AD_UNIT_ID_2 is not loaded\n"
			+ "[log] Clicked the button with text\n[ad] MoPub banner YOUR_BANNER_AD_UNIT_ID_1 shown at BottomCenter\n"
			+ "[log] Clicked the button with text\n[ad] MoPub banner YOUR_BANNER_AD_UNIT_ID_1 destroyed\n"
			+ "[log] Clicked the button with text\n[ad] MoPub interstitial YOUR_INTERSTITIAL_AD_UNIT_ID_2 loaded\n"
			+ "[log] Clicked the button with text\n[ad] MoPub interstitial YOUR_INTERSTITIAL_AD_UNIT_ID_2 shown\n"
			+ "[log] Clicked the button with text\n[ad] MoPub interstitial YOUR_INTERSTITIAL_AD_UNIT_ID_2 is not loaded\n", output);
	}
}
