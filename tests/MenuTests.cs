/*
 * Opens the Menu scene and checks its start-up defaults, buttons, settings panel, quit dialog and
 * ad calls. It reads preferences, audio state, the drawn list and the host log. OpenMenu first
 * clears the static Mainmeu.isQuit, because an earlier test may have set it.
 */
using UnityEngine;
using Xunit;

public class MenuTests
{
	static void OpenMenu()
	{
		Mainmeu.isQuit = false;
		Scenes.Open("Menu");
		Host.Frame();
	}

	[Fact]
	public void MenuStartDefaultsSoundAndMusicOnKeepsThemOffAndAsksForAds()
	{
		OpenMenu();
		// With nothing saved, start-up writes "True" for both settings and sets the listener
		// volume to 1.
		Assert.Equal("True", PlayerPrefs.GetString("MusicOn"));
		Assert.Equal("True", PlayerPrefs.GetString("SoundOn"));
		Assert.Equal(1, AudioListener.volume);
		Assert.Contains("AdsManager.ShowBanner", Host.log);
		Assert.Contains("AdsManager.ShowAdmobInterstitial", Host.log);

		// Saved "False" values are kept and the volume goes to 0. The music button then turns the
		// volume back to 1.
		Scenes.Open("Menu");
		PlayerPrefs.SetString("MusicOn", "False");
		PlayerPrefs.SetString("SoundOn", "False");
		Host.Frame();
		Assert.Equal("False", PlayerPrefs.GetString("MusicOn"));
		Assert.Equal("False", PlayerPrefs.GetString("SoundOn"));
		Assert.Equal(0, AudioListener.volume);
		Host.Click(1140, 660);
		Assert.Equal(1, AudioListener.volume);
	}

	[Fact]
	public void MenuButtonsOpenTheStoreShareFlipSoundAndMusicAndPlay()
	{
		OpenMenu();
		// The bottom row by x: 80 opens the store page, 240 shares, 400 opens settings and 550
		// plays. At y 660, x 970 and x 1140 flip sound and music.
		Host.Click(80, 650);
		Assert.Contains("[url] https://play.google.com/store/apps/developer?id=Sample+Studio", Host.log);
		Host.Click(240, 650);
		Assert.Contains(Host.log, l => l.StartsWith("SocialNetworks.ShareURL"));
		Host.Click(970, 660);
		Assert.Equal("False", PlayerPrefs.GetString("SoundOn"));
		Assert.True(Seen.Drawn("sound off"));
		Host.Click(1140, 660);
		Assert.Equal("False", PlayerPrefs.GetString("MusicOn"));
		// Turning music off pauses the whole listener, and turning it back on unpauses it.
		Assert.True(AudioListener.pause);
		Assert.True(Seen.Drawn("music off"));
		Host.Click(1140, 660);
		Assert.Equal("True", PlayerPrefs.GetString("MusicOn"));
		Assert.False(AudioListener.pause);
		Host.Click(550, 650);
		Assert.Contains("[spinner] Large", Host.log);
		Assert.Equal("PlayGame", Host.scene);
	}

	[Fact]
	public void SettingsSaveSensitivityAndSimulationAndReadThemBackAtStart()
	{
		OpenMenu();
		Host.Click(400, 650);
		Assert.True(Seen.Drawn("settings panel"));
		// The default sensitivity shows as 249, and clicking the slider at x 800 stores 354.
		Assert.Equal("249", Seen.Only("bar 2").text);
		Host.Click(800, 540);
		Assert.Equal(354, PlayerPrefs.GetInt("sonsitivity", 0));
		// The manual toggle at x 520 drives simulation. Turning it off from the start stores
		// "False", which after a reload reads back as auto on and manual off.
		Host.Click(520, 370);
		Assert.Equal("False", PlayerPrefs.GetString("simulation"));
		Host.Click(300, 150);
		Assert.False(Seen.Drawn("settings panel"));

		Host.LoadScene("Menu");
		Host.Frame();
		Host.Click(400, 650);
		Assert.Equal("354", Seen.Only("bar 2").text);
		Assert.Equal("on", Seen.Only("auto").text);
		Assert.Equal("off", Seen.Only("manual").text);
	}

	[Fact]
	public void AutoAndManualStayExclusiveWhicheverIsClicked()
	{
		OpenMenu();
		Host.Click(400, 650);
		// x 920 is auto and x 520 is manual, and clicking either one flips both. Simulation is
		// stored as "True" while manual is on.
		Host.Click(920, 370);
		Assert.Equal("on", Seen.Only("auto").text);
		Assert.Equal("off", Seen.Only("manual").text);
		Host.Click(520, 370);
		Assert.Equal("off", Seen.Only("auto").text);
		Assert.Equal("on", Seen.Only("manual").text);
		Assert.Equal("True", PlayerPrefs.GetString("simulation"));
	}

	[Fact]
	public void BackKeyTogglesTheQuitDialogWithAnAdAndClosesSettings()
	{
		OpenMenu();
		// Escape opens the quit dialog and requests an ad. In the dialog, x 600 at y 470 is No and
		// at y 340 is Yes.
		Host.Key(KeyCode.Escape);
		Assert.True(Seen.Drawn("quit dialog"));
		Assert.Contains("AdsManager.ShowUnityADS", Host.log);
		Host.Click(600, 470);
		Assert.False(Seen.Drawn("quit dialog"));
		Host.Key(KeyCode.Escape);
		Host.Click(600, 340);
		Assert.True(Host.quit);

		OpenMenu();
		Host.Click(400, 650);
		// With settings open, Escape only closes them and leaves isQuit false.
		Host.Key(KeyCode.Escape);
		Assert.False(Seen.Drawn("settings panel"));
		Assert.False(Mainmeu.isQuit);
	}

	[Fact]
	public void MediationStartsHeyzapInitializesAdsManagerAndEachButtonReachesItsNetwork()
	{
		OpenMenu();
		Assert.Contains("Heyzap.start YOUR_HEYZAP_PUBLISHER_ID", Host.log);
		Assert.Contains("AdsManager.Initialize YOUR_ADMOB_BANNER_ID YOUR_ADMOB_INTERSTITIAL_ID YOUR_UNITY_ADS_ID YOUR_HEYZAP_PUBLISHER_ID top", Host.log);
		MediationADS ads = GameObject.Find("Ads").GetComponent<MediationADS>();
		// Start-up already logged calls, so the log is cleared first. The comparison then sees
		// only the twelve button methods, in call order.
		Host.log.Clear();
		ads.MediationAD();
		ads.InterstitialAD();
		ads.Mediationbanner();
		ads.HideMediationbanner();
		ads.AdmobInterstital();
		ads.HideAdmobInterstitial();
		ads.Admobbanner();
		ads.HideAdmobbanner();
		ads.ChartboostInterstital();
		ads.LeadboltInterstital();
		ads.HeyzapInterstital();
		ads.unityAd();
		Assert.Equal(new[] { "Heyzap.showMediationTestSuite", "Heyzap.HZInterstitialAd.show", "Heyzap.HZBannerAd.show top",
			"Heyzap.HZBannerAd.hide", "AdsManager.ShowAdmobInterstitial", "AdsManager.HideAdmobInterstitial",
			"AdsManager.ShowBanner", "AdsManager.HideBanner", "AdsManager.ShowChartboostInterstitial",
			"AdsManager.ShowLeadboltInterstitial", "AdsManager.ShowHeyzapInterstitial", "AdsManager.ShowUnityADS" }, Host.log);
	}
}
