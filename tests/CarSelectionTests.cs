/*
 * Drives the car selection scene with the host's clicks, keys and frames, then checks which car is
 * shown, its body colours, saved preferences, audio mutes and scene changes. Each test opens the
 * scene and writes preferences before the first Host.Frame, so that first frame already sees them.
 */
using UnityEngine;
using Xunit;

public class CarSelectionTests
{
	static Color BodyColour(int car)
	{
		return GameObject.Find("Body" + car).GetComponent<Renderer>().material.color;
	}

	/// <summary>
	/// Exactly one of Car0 to Car3 may be active, and the stats panel for that car must be drawn.
	/// </summary>
	static void AssertOnlyCarShown(int car)
	{
		for (int i = 0; i < 4; i++)
			Assert.Equal(i == car, GameObject.Find("Car" + i).active);
		Assert.True(Seen.Drawn("car" + car + " stats"));
	}

	[Fact]
	public void SwatchPaintsTheShownCarSavesItAndHighlightsItAndStartPaintsEveryBody()
	{
		Scenes.Open("CarSelection");
		PlayerPrefs.SetInt("car2", 3);
		Host.Frame();
		// Car 2's colour saved before the first frame is applied to its body. Car 0 has no saved
		// value and stays blue.
		Assert.Equal(new Color(0, 1, 0), BodyColour(2));
		Assert.Equal(new Color(0, 0, 1), BodyColour(0));
		Host.Click(1050, 40);
		Assert.Equal(new Color(1, 0, 0), BodyColour(0));
		Assert.Equal(7, PlayerPrefs.GetInt("car0", 0));
		Assert.Equal(7, PlayerPrefs.GetInt("selectedColor", 0));
		// The highlight moves to the clicked swatch, at 0.78 of the 1280-wide screen, which is x
		// 998.4.
		Assert.Equal(0.78f * 1280, Seen.Only("highlight").rect.x);
	}

	[Fact]
	public void ArrowsChangeTheCarWithAClickSoundBackOpensTheMenuAndContinueOrEscapeTheRace()
	{
		Scenes.Open("CarSelection");
		PlayerPrefs.SetString("SoundOn", "True");
		Host.Frame();
		AudioSource sound = GameObject.Find("Sound").GetComponent<AudioSource>();
		Host.Click(120, 440);
		AssertOnlyCarShown(1);
		Assert.Equal(1, sound.oneShots);
		Assert.False(sound.mute);
		Assert.True(GameObject.Find("Music").GetComponent<AudioSource>().mute);
		Host.Click(150, 610);
		Assert.Equal("Menu", Host.scene);

		Host.LoadScene("CarSelection");
		Host.Click(1100, 610);
		Assert.Equal("PlayGame", Host.scene);
		Host.LoadScene("CarSelection");
		Host.Key(KeyCode.Escape);
		Assert.Equal("PlayGame", Host.scene);
	}

	[Fact]
	public void CarCycleWrapsBothWaysAndClicksAreMutedWithoutSoundOn()
	{
		Scenes.Open("CarSelection");
		PlayerPrefs.SetString("MusicOn", "True");
		Host.Frame();
		Assert.True(GameObject.Find("Sound").GetComponent<AudioSource>().mute);
		Assert.False(GameObject.Find("Music").GetComponent<AudioSource>().mute);
		// The right arrow steps backwards and wraps: 0 goes to 3, then to 2. The two left clicks
		// then go from 2 to 3 and wrap from 3 back to 0.
		Host.Click(1150, 440);
		AssertOnlyCarShown(3);
		Host.Click(1150, 440);
		AssertOnlyCarShown(2);
		Host.Click(120, 440);
		Host.Click(120, 440);
		AssertOnlyCarShown(0);
	}
}
