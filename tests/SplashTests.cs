/*
 * Checks the splash scene: the screen never sleeps, the menu loads after 2 seconds or at once on a
 * click, and Escape quits.
 */
using UnityEngine;
using Xunit;

public class SplashTests
{
	static void OpenSplash()
	{
		Scenes.Open();
		Host.Frame();
	}

	[Fact]
	public void MenuLoadsAfterTwoSecondsOrAtOnceOnAClickAndEscapeQuits()
	{
		OpenSplash();
		Assert.Equal(SleepTimeout.NeverSleep, Screen.sleepTimeout);
		Host.Wait(1.9f);
		Assert.DoesNotContain("[load] Menu", Host.log);
		Host.Wait(0.1f);
		Assert.Equal("Menu", Host.scene);

		OpenSplash();
		Host.Click(640, 360);
		Assert.Equal("Menu", Host.scene);
		Assert.False(Host.quit);

		OpenSplash();
		Host.Key(KeyCode.Escape);
		Assert.True(Host.quit);
	}
}
