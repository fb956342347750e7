/*
 * Runs the PlayGame scene in simulated seconds and checks the start lights, countdown clock,
 * checkpoints, pause, game over, level complete, best times and race ads. The tests set or read
 * static LapTimer fields such as isLevelComp, totTime and gameover directly to reach the end
 * states quickly. The expected clock values show the 300-second countdown starting at 8 seconds.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class RaceTests
{
	[Fact]
	public void StartLightsShowSignalsOneToThreeThenTheGrowingGoAndClearAtEightSeconds()
	{
		Scenes.Open("PlayGame");
		// Nothing shows before 3 s. Signals 1, 2 and 3 appear at 3, 4 and 5 s, then the go sign
		// grows from 6 s and is gone by 7.5 s.
		Host.Wait(2.9f);
		Assert.DoesNotContain(Host.screen, d => d.name.StartsWith("signal"));
		Host.Wait(0.1f);
		Assert.True(Seen.Drawn("signal 1"));
		Host.Wait(1);
		Assert.True(Seen.Drawn("signal 2"));
		Host.Wait(1);
		Assert.True(Seen.Drawn("signal 3"));
		Host.Wait(1);
		float goWidth = Seen.Only("go").rect.width;
		Host.Wait(0.5f);
		Assert.True(Seen.Only("go").rect.width > goWidth);
		Host.Wait(1);
		Assert.False(Seen.Drawn("go"));
		// isTimeUp is true at 7.5 s, right after the lights end, and false again by 8 s.
		Assert.True(LapTimer.isTimeUp);
		Host.Wait(0.5f);
		Assert.False(LapTimer.isTimeUp);
	}

	[Fact]
	public void RaceClockCountsDownAfterTheLightsAndEndsTheGameAtZero()
	{
		Scenes.Open("PlayGame");
		// At 8.9 s no full second has passed yet. At 9 s one has, and 299 more reach zero at 308
		// s.
		Host.Wait(8.9f);
		Assert.True(Seen.Text("00:05:00"));
		Host.Wait(0.1f);
		Assert.True(Seen.Text("00:04:59"));
		Assert.False(LapTimer.gameover);
		Host.Wait(299);
		Assert.True(LapTimer.gameover);
		Assert.Equal(0, Time.timeScale);
		Assert.Equal(0, AudioListener.volume);
		Host.Wait(2);
		// Two seconds after game over, totTime is still 0 and has not gone below it.
		Assert.Equal(0, LapTimer.totTime);
	}

	[Fact]
	public void CheckpointsAreListedOnceEachAndAnnounced()
	{
		Scenes.Open("PlayGame");
		Host.Frame();
		GameObject car = GameObject.Find("PlayerCar");
		// CheckPoint1 is entered twice but stored once, and the stored list is comma-joined in
		// entry order.
		foreach (string checkPoint in new[] { "CheckPoint1", "CheckPoint2", "CheckPoint1" })
			car.SendMessage("OnTriggerEnter", GameObject.Find(checkPoint).GetComponent<Collider>());
		Assert.Equal("CheckPoint1,CheckPoint2", PlayerPrefs.GetString("Check_Point"));
		Assert.Equal("CheckPoint1 Completed", GameObject.Find("CheckPointText").GetComponent<GUIText>().text);
	}

	static void AssertControlsShown(bool shown)
	{
		foreach (string name in new[] { "Accelerator", "Brake", "TopCamera" })
			Assert.Equal(shown, GameObject.Find(name).active);
	}

	[Fact]
	public void PauseFreezesTimeAndHidesControlsResumeRestoresRestartAndMenuLoad()
	{
		Scenes.Open("PlayGame");
		Host.Wait(1);
		// The pause button is at (1230, 50). The board's buttons sit on y 430: resume at x 400,
		// restart at 640 and menu at 870.
		Host.Click(1230, 50);
		Assert.Equal(0, Time.timeScale);
		AssertControlsShown(false);
		Assert.True(Seen.Drawn("pause board"));
		float time = Time.time;
		Host.Wait(1);
		// With timeScale at 0, a second of host time leaves Time.time unchanged.
		Assert.Equal(time, Time.time);
		Host.Click(400, 430);
		Assert.Equal(1, Time.timeScale);
		Assert.Equal(1, AudioListener.volume);
		AssertControlsShown(true);
		Assert.False(Seen.Drawn("pause board"));

		// Escape also pauses the race. Restart and menu must both put timeScale back to 1 as they
		// leave.
		Host.Key(KeyCode.Escape);
		AssertControlsShown(false);
		Host.Click(640, 430);
		Assert.Contains("[load] PlayGame", Host.log);
		Assert.Equal(1, Time.timeScale);
		Host.Key(KeyCode.Escape);
		Host.Click(870, 430);
		Assert.Equal("Menu", Host.scene);
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void GameOverShowsTheFailedBoardAndRestartRunsTheRaceAgain()
	{
		Scenes.Open("PlayGame");
		// 308 s is when the clock reaches zero.
		Host.Wait(308);
		Assert.True(Seen.Drawn("failed board"));
		Assert.True(Seen.Text("Your time is over "));
		AssertControlsShown(false);
		Host.Click(500, 430);
		Assert.Contains("[load] PlayGame", Host.log);
		Assert.Equal(1, Time.timeScale);
		Assert.Equal(1, AudioListener.volume);
		Assert.False(LapTimer.gameover);
	}

	[Fact]
	public void LevelCompleteStopsTheClockAndShowsTheNewTimeAsAFirstBest()
	{
		Scenes.Open("PlayGame");
		// Completing the race at 10 s stops the clock at 300 − 2 = 298, and it still reads 298 two
		// seconds later. With no stored best, the new time is shown as a first best, alongside
		// 00:00:00.
		Host.Wait(10);
		LapTimer.isLevelComp = true;
		Host.Wait(2);
		Assert.Equal(298, LapTimer.totTime);
		Assert.True(Seen.Drawn("complete board"));
		Assert.True(Seen.Text("CONGRATULATION"));
		Assert.True(Seen.Drawn("new best badge"));
		Assert.True(Seen.Text("00:04:58"));
		Assert.True(Seen.Text("00:00:00"));
		// After Escape, x 750 at y 430 leads to the menu with timeScale back to 1.
		Host.Key(KeyCode.Escape);
		Host.Click(750, 430);
		Assert.Equal("Menu", Host.scene);
		Assert.Equal(1, Time.timeScale);
	}

	[Theory]
	[InlineData(300, true)]
	[InlineData(200, false)]
	public void NewBestNeedsATimeAtOrBelowTheStoredOne(int best, bool congratulated)
	{
		Scenes.Open("PlayGame");
		// The clock has not started yet, so the finishing time is 300. That equals a stored 300
		// and counts as a new best, but it is above a stored 200 and does not.
		PlayerPrefs.SetInt("time", best);
		Host.Frame();
		LapTimer.isLevelComp = true;
		Host.Frame();
		Assert.Equal(congratulated, Seen.Text("CONGRATULATION"));
		Assert.Equal(congratulated, Seen.Drawn("new best badge"));
	}

	[Fact]
	public void RaceAdsShowHeyzapOnceOnPauseUnityOnGameOverAndAdmobOnLevelComplete()
	{
		// Ads are switched on through this static flag before the scene opens.
		adscontroller.booladshandler = true;
		Scenes.Open("PlayGame");
		Host.Frame();
		Host.Key(KeyCode.Escape);
		Host.Click(400, 430);
		Host.Key(KeyCode.Escape);
		// Pausing twice logs only one interstitial.
		Assert.Single(Host.log, "AdsManager.ShowHeyzapInterstitial");
		Host.Click(400, 430);

		LapTimer.isLevelComp = true;
		Host.Wait(0.1f);
		Assert.Contains("AdsManager.ShowAdmobInterstitial", Host.log);
		Assert.DoesNotContain("AdsManager.ShowUnityADS", Host.log);
		Host.LoadScene("PlayGame");
		Host.Frame();
		// Forcing totTime to 0 ends the race as a game over, which requests the other ad.
		LapTimer.totTime = 0;
		Host.Wait(0.1f);
		Assert.Contains("AdsManager.ShowUnityADS", Host.log);
	}
}
