/*
 * Starts the Heyzap SDK, configures the shared AdsManager and exposes public methods that show or
 * hide individual ad formats.
 */
using UnityEngine;

public class MediationADS : MonoBehaviour {

	AdsManager manager;

	void Start () {
		Heyzap.HeyzapAds.start("YOUR_HEYZAP_PUBLISHER_ID", Heyzap.HeyzapAds.FLAG_NO_OPTIONS);

		// The IDs and banner position are set before Initialize, so the manager starts with them.
		manager = AdsManager.SharedObject ();
		manager.admobBannerID = "YOUR_ADMOB_BANNER_ID";
		manager.showBannerAtTop = true;
		manager.admobIntertitialID = "YOUR_ADMOB_INTERSTITIAL_ID";
		manager.UnityAdsId = "YOUR_UNITY_ADS_ID";
		manager.HeyzapPublisherID = "YOUR_HEYZAP_PUBLISHER_ID";
		manager.Initialize ();
	}
	
	void Update () {
		
	}

	/// <summary>
	/// Opens Heyzap's mediation test suite.
	/// </summary>
	public void MediationAD(){
		Heyzap.HeyzapAds.showMediationTestSuite ();
	}

	public void InterstitialAD(){
		Heyzap.HZInterstitialAd.show ();
	}

	public void Mediationbanner(){
		// Heyzap banner shown at the top, matching the position given to the AdMob banner.
		Heyzap.HZBannerAd.ShowWithOptions (new Heyzap.HZBannerShowOptions() { Position = "top" });

	}

	public void HideMediationbanner(){
		Heyzap.HZBannerAd.hide ();
	}




	/// <summary>
	/// The methods from here on delegate to the shared AdsManager, so they act on whatever it has
	/// initialized.
	/// </summary>
	public void AdmobInterstital() {
		AdsManager.SharedObject().ShowAdmobInterstitial();
	}

	public void HideAdmobInterstitial() {
		AdsManager.SharedObject().HideAdmobInterstitial();
	}

	public void Admobbanner() {
		AdsManager.SharedObject().ShowBanner();
	}

	public void HideAdmobbanner() {
		AdsManager.SharedObject().HideBanner();
	}

	public void ChartboostInterstital() {
		AdsManager.SharedObject().ShowChartboostInterstitial();
	}

	public void LeadboltInterstital() {
		AdsManager.SharedObject().ShowLeadboltInterstitial();
	}

	public void HeyzapInterstital() {
		AdsManager.SharedObject().ShowHeyzapInterstitial();
	}

	public void unityAd() {
		AdsManager.SharedObject().ShowUnityADS();
	}


}
