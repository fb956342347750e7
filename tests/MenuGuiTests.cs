/*
 * Builds a Menu_GUI on a fresh host without a scene and names each texture and style, so the drawn
 * list can be searched by name. The tests then check its settings panel and quit dialog through
 * clicks and Escape. The flags isQuit, isAbout and isAboutPress are static, so MakeMenuGui clears
 * them and the tests set them directly to open a panel.
 */
using UnityEngine;
using Xunit;

public class MenuGuiTests
{
	/// <summary>Menu_GUI's object as a menu scene would make it.</summary>
	static Menu_GUI MakeMenuGui()
	{
		Host.Reset();
		Menu_GUI.isQuit = Menu_GUI.isAbout = Menu_GUI.isAboutPress = false;
		Menu_GUI gui = new GameObject("MenuGUI").AddComponent<Menu_GUI>();
		gui.skin = new GUISkin();
		gui.menu = new GameObject("MenuButtons");
		gui.bg = new GameObject("Background").AddComponent<GUITexture>();
		gui.bgTexture = new Texture2D { name = "menu background" };
		gui.texQuitBG = new Texture2D { name = "quit dialog" };
		gui.bgSetting = new Texture2D { name = "settings panel" };
		gui.saveBtn = new GUIStyle { name = "close" };
		gui.texQuit = new GUIStyle { name = "yes" };
		gui.texNo = new GUIStyle { name = "no" };
		gui.headingStyle = new GUIStyle();
		gui.bodyStyle = new GUIStyle();
		gui.autoStyle = new GUIStyle { name = "auto" };
		gui.manualStyle = new GUIStyle { name = "manual" };
		gui.thumbstyle = new GUIStyle();
		gui.backstyle = new GUIStyle();
		gui.thumbstyle1 = new GUIStyle();
		gui.backstyle1 = new GUIStyle();
		gui.barImage = new GUIStyle();
		Host.Frame();
		return gui;
	}

	[Fact]
	public void SettingsPanelSavesItsValuesAndClosesOnItsButtonOrEscapeAndEscapeElseQuits()
	{
		Menu_GUI gui = MakeMenuGui();
		gui.menu.SetActive(false);
		Menu_GUI.isAboutPress = true;
		Host.Frame();
		Assert.True(Seen.Drawn("settings panel"));
		// Clicking the slider at x 850 stores sensitivity 399 under the key sonsitivity, and the
		// manual toggle at x 520 stores simulation "False".
		Host.Click(850, 540);
		Assert.Equal(399, PlayerPrefs.GetInt("sonsitivity", 0));
		Host.Click(520, 370);
		Assert.Equal("False", PlayerPrefs.GetString("simulation"));
		Host.Click(340, 190);
		Assert.False(Seen.Drawn("settings panel"));
		Assert.True(gui.menu.active);

		gui.menu.SetActive(false);
		Menu_GUI.isAboutPress = true;
		Host.Frame();
		// The first Escape only closes the panel and shows the menu again. A second Escape, with
		// no panel open, quits.
		Host.Key(KeyCode.Escape);
		Assert.False(Menu_GUI.isAboutPress);
		Assert.True(gui.menu.active);
		Assert.False(Host.quit);
		Host.Key(KeyCode.Escape);
		Assert.True(Host.quit);
	}

	[Fact]
	public void QuitDialogShowsTheBackgroundQuitsOnYesAndClosesOnNo()
	{
		Menu_GUI gui = MakeMenuGui();
		Menu_GUI.isQuit = true;
		Host.Frame();
		Assert.Same(gui.bgTexture, gui.bg.texture);
		// No at (700, 350) closes the dialog and clears the background texture that opening it
		// set. Yes at (400, 350) quits.
		Host.Click(700, 350);
		Assert.False(Menu_GUI.isQuit);
		Assert.Null(gui.bg.texture);
		Menu_GUI.isQuit = true;
		Host.Click(400, 350);
		Assert.True(Host.quit);
	}
}
