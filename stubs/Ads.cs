// Plain stand-ins for the ad networks and the share sheet the game calls: the AdsManager
// mediation plug-in, the Heyzap SDK and SocialNetworks. Each call is logged with Debug.Log; no ad
// or share sheet is shown.
using UnityEngine;

public class AdsManager
{
	static AdsManager shared;

	public string admobBannerID;
	public bool showBannerAtTop;
	public string admobIntertitialID;
	public string UnityAdsId;
	public string HeyzapPublisherID;

	public static AdsManager SharedObject()
	{
		return shared ?? (shared = new AdsManager());
	}

	static void Log(string call)
	{
		Debug.Log("AdsManager." + call);
	}

	public void Initialize()
	{
		Log("Initialize " + admobBannerID + " " + admobIntertitialID + " " + UnityAdsId + " " + HeyzapPublisherID + (showBannerAtTop ? " top" : " bottom"));
	}

	public void ShowBanner() { Log("ShowBanner"); }
	public void HideBanner() { Log("HideBanner"); }
	public void ShowAdmobInterstitial() { Log("ShowAdmobInterstitial"); }
	public void HideAdmobInterstitial() { Log("HideAdmobInterstitial"); }
	public void ShowChartboostInterstitial() { Log("ShowChartboostInterstitial"); }
	public void ShowLeadboltInterstitial() { Log("ShowLeadboltInterstitial"); }
	public void ShowHeyzapInterstitial() { Log("ShowHeyzapInterstitial"); }
	public void ShowUnityADS() { Log("ShowUnityADS"); }
}

public static class SocialNetworks
{
	public static void ShareURL(string text, string url)
	{
		Debug.Log("SocialNetworks.ShareURL " + text + " " + url);
	}
}

namespace Heyzap
{
	public static class HeyzapAds
	{
		public const int FLAG_NO_OPTIONS = 0;

		public static void start(string publisherId, int options)
		{
			Debug.Log("Heyzap.start " + publisherId);
		}

		public static void showMediationTestSuite()
		{
			Debug.Log("Heyzap.showMediationTestSuite");
		}
	}

	public static class HZInterstitialAd
	{
		public static void show()
		{
			Debug.Log("Heyzap.HZInterstitialAd.show");
		}
	}

	public class HZBannerShowOptions
	{
		public string Position;
	}

	public static class HZBannerAd
	{
		public static void ShowWithOptions(HZBannerShowOptions options)
		{
			Debug.Log("Heyzap.HZBannerAd.show " + options.Position);
		}

		public static void hide()
		{
			Debug.Log("Heyzap.HZBannerAd.hide");
		}
	}
}
