// Stand-in for the Google Play in-app billing plug-in. It answers unpaid: nothing here records a purchase.
// A completed purchase reaches the game as the plug-in leaves it, in PlayerPrefs "productId".
using UnityEngine;

public static class GoogleIAB
{
	public static string publicKey;

	public static void init(string publicKey)
	{
		GoogleIAB.publicKey = publicKey;
		// Only keeps the key, unlike the Google Play plug-in, which also starts billing setup.
		Engine.Log("[billing] init: no purchases");
	}
}
