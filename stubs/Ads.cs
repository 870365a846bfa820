// Stand-in for the Heyzap SDK and Unity Ads: plain ad stand-ins, no ad network is reached. A video is
// available after fetch, an interstitial after start; show prints that the ad was shown and uses it up.
using UnityEngine;

namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
		public static bool isInitialized;

		public static void Initialize(string gameId, bool testMode) { isInitialized = true; }
	}
}

public static class HeyzapAds
{
	public const int FLAG_NO_OPTIONS = 0;

	public static void start(string publisherId, int flags) { HZInterstitialAd.available = true; }
}

public static class HZVideoAd
{
	static bool available;

	public static void fetch(string tag) { available = true; }
	public static bool isAvailable(string tag) { return available; }

	public static void show(string tag)
	{
		if (!available) return;
		available = false;
		Debug.Log("ad: video shown");
	}
}

public static class HZInterstitialAd
{
	internal static bool available;

	public static bool isAvailable(string tag) { return available; }

	public static void show(string tag)
	{
		if (!available) return;
		available = false;
		Debug.Log("ad: interstitial shown");
	}
}
