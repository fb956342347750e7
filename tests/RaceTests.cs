using System.Linq;
using UnityEngine;
using Xunit;

public class RaceTests
{
	static bool Shows(string name)
	{
		return Host.screen.Any(d => d.name == name);
	}

	static bool ShowsText(string text)
	{
		return Host.screen.Any(d => d.text == text);
	}

	[Fact]
	public void StartLightsShowSignalsOneToThreeThenTheGrowingGoAndClearAtEightSeconds()
	{
		Scenes.Open("PlayGame");
		Host.Wait(2.9f);
		Assert.DoesNotContain(Host.screen, d => d.name.StartsWith("signal"));
		Host.Wait(0.1f);
		Assert.True(Shows("signal 1"));
		Host.Wait(1);
		Assert.True(Shows("signal 2"));
		Host.Wait(1);
		Assert.True(Shows("signal 3"));
		Host.Wait(1);
		float goWidth = Host.screen.Single(d => d.name == "go").rect.width;
		Host.Wait(0.5f);
		Assert.True(Host.screen.Single(d => d.name == "go").rect.width > goWidth);
		Host.Wait(1);
		Assert.False(Shows("go"));
		Assert.True(LapTimer.isTimeUp);
		Host.Wait(0.5f);
		Assert.False(LapTimer.isTimeUp);
	}

	[Fact]
	public void RaceClockCountsDownAfterTheLightsAndEndsTheGameAtZero()
	{
		Scenes.Open("PlayGame");
		Host.Wait(8.9f);
		Assert.True(ShowsText("00:05:00"));
		Host.Wait(0.1f);
		Assert.True(ShowsText("00:04:59"));
		Assert.False(LapTimer.gameover);
		Host.Wait(299);
		Assert.True(LapTimer.gameover);
		Assert.Equal(0, Time.timeScale);
		Assert.Equal(0, AudioListener.volume);
		Host.Wait(2);
		Assert.Equal(0, LapTimer.totTime);
	}

	[Fact]
	public void CheckpointsAreListedOnceEachAndAnnounced()
	{
		Scenes.Open("PlayGame");
		Host.Frame();
		GameObject car = GameObject.Find("PlayerCar");
		foreach (string checkPoint in new[] { "CheckPoint1", "CheckPoint2", "CheckPoint1" })
			car.SendMessage("OnTriggerEnter", GameObject.Find(checkPoint).GetComponent<Collider>());
		Assert.Equal("CheckPoint1,CheckPoint2", PlayerPrefs.GetString("Check_Point"));
		Assert.Equal("CheckPoint1 Completed", GameObject.Find("CheckPointText").GetComponent<GUIText>().text);
	}
}
