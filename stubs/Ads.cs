// Stand-in for the four ad SDKs the game calls (AdMob, Unity Ads, AppLovin, Heyzap). No ad network
// is reachable here: nothing is ever ready, so the scripts' own fallback order decides, each show,
// banner and removal writes one line naming the SDK, and set-up calls do nothing.
using System;

namespace admob
{
	public class Admob
	{
		static Admob instance = new Admob();
		public static Admob Instance() { return instance; }
		public void initAdmob(string bannerId, string interstitialId) { }
		public void loadInterstitial() { }
		public void showInterstitial() { Console.WriteLine("AdMob: interstitial"); }
		public void showNativeBannerRelative(AdSize size, AdPosition position, int margin, string unitId, string name) { Console.WriteLine("AdMob: native banner " + name); }
		public void removeNativeBanner(string name) { Console.WriteLine("AdMob: native banner " + name + " removed"); }
	}

	public class AdSize
	{
		public AdSize(int width, int height) { }
	}

	public enum AdPosition { BOTTOM_LEFT, BOTTOM_RIGHT, TOP_RIGHT }
}

namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
		public static void Initialize(string gameId) { }
		public static bool IsReady() { return false; }
		public static void Show() { Console.WriteLine("Unity Ads: ad"); }
	}
}

public static class AppLovin
{
	public static void SetSdkKey(string key) { }
	public static void InitializeSdk() { }
	public static void PreloadInterstitial() { }
	public static bool IsPreloadedInterstitialVideo() { return false; }
	public static void ShowInterstitial() { Console.WriteLine("AppLovin: interstitial"); }
}

namespace Heyzap
{
	public static class HeyzapAds
	{
		public const int FLAG_NO_OPTIONS = 0;
		public static void Start(string publisherId, int flags) { }
	}

	public static class HZInterstitialAd
	{
		public static void Fetch() { }
		public static bool isAvailable() { return false; }
		public static void Show() { Console.WriteLine("Heyzap: interstitial"); }
	}
}
