/*
 * Builds each of the game's scenes in code and starts a run from one of them. Open resets Host,
 * sets the build order and registers Build as Host.sceneBuilder. As a result, the first LoadScene
 * here and every later load a script asks for both go through Build, which only adds objects to
 * the scene Host has just emptied. Each scene method makes GameObjects, adds the game's scripts
 * and fills their fields with named placeholders from Art, Style and Skin, so the lines that
 * Host.screen records show which placeholder a control drew.
 */
using System;
using System.Linq;
using UnityEngine;

/// <summary>
/// The scenes, which Unity keeps as engine data, built in code: each with its scripts, blank
/// placeholder art, styles and audio, and every field that its scripts read filled.
/// </summary>
public static class Scenes
{
	/// <summary>A fresh run that opens the first scene: "Splash", as the game starts.</summary>
	public static void Open(string first = "Splash")
	{
		// Reset comes first so that objects, preferences, input, clock and log from an earlier run
		// are gone; its LoadScene(null) skips the builder, so the old builder is never called with
		// a stale setup.
		Host.Reset();
		// Build order, as CarSelectionGUI loads by index.
		Host.buildOrder = new[] { "Menu", "CarSelection", "PlayGame" };
		// This must be set before the LoadScene below, which calls it at once. Loads by index come
		// back here too, through buildOrder: LoadLevelAsync(2) asks for "PlayGame".
		Host.sceneBuilder = Build;
		Host.LoadScene(first);
	}

	static void Build(string name)
	{
		switch (name)
		{
			case "Splash":
				new GameObject("Splash").AddComponent<SpalshScreen>().logo = new GameObject("Logo");
				break;
			case "Menu":
				Menu();
				break;
			case "CarSelection":
				CarSelection();
				break;
			case "PlayGame":
				PlayGame();
				break;
			default:
				// Host.LoadScene has already emptied the scene and set Host.scene to this name, so
				// an unknown name leaves an empty scene. From a load command, Program prints the
				// message as an error line.
				throw new ArgumentException("no scene named " + name);
		}
	}

	static Texture2D Art(string name)
	{
		// A blank placeholder whose name is all that shows: GUI.DrawTexture records it, as in
		// "texture ... logo".
		return new Texture2D { name = name };
	}

	static GUIStyle Style(string name)
	{
		return new GUIStyle { name = name };
	}

	static GUISkin Skin(params string[] styles)
	{
		// Each name's position becomes its index in customStyles, and empty names only fill slots;
		// in Menu, "back" lands at index 15.
		return new GUISkin { customStyles = styles.Select(Style).ToArray() };
	}

	static GameObject Part(string name, GameObject parent, Vector3 position)
	{
		GameObject part = new GameObject(name);
		part.transform.parent = parent.transform;
		part.transform.position = position;
		return part;
	}

	static void Menu()
	{
		new GameObject("Ads").AddComponent<MediationADS>();
		Mainmeu menu = new GameObject("Menu").AddComponent<Mainmeu>();
		menu.skin = Skin("panel text", "label", "yes", "no", "more games", "share", "settings", "play",
			"sound on", "sound off", "music on", "music off", "", "", "", "back");
		menu.Logo = Art("logo");
		menu.texQuit = Art("quit dialog");
		menu.strip = Art("strip");
		menu.bgSetting = Art("settings panel");
		menu.saveBtn = Art("save");
		menu.helptex = Art("help");
		menu.autoStyle = Style("auto");
		menu.manualStyle = Style("manual");
		menu.thumbstyle = Style("thumb");
		menu.backstyle = Style("bar");
		menu.thumbstyle1 = Style("thumb 2");
		menu.backstyle1 = Style("bar 2");
		menu.barImage = Style("bar fill");
	}

	static void CarSelection()
	{
		CarSelectionGUI gui = new GameObject("CarSelection").AddComponent<CarSelectionGUI>();
		gui.blueTexture = Art("blue");
		gui.choclateTexture = Art("choclate");
		gui.cyanTexture = Art("cyan");
		gui.greenTexture = Art("green");
		gui.magendaTexture = Art("magenda");
		gui.OrangeTexture = Art("orange");
		gui.pinkTexture = Art("pink");
		gui.redTexture = Art("red");
		gui.yellowTexture = Art("yellow");
		gui.colorBarTexture = Art("colour bar");
		gui.selectTexture = Art("highlight");
		gui.backTexture = Style("back");
		gui.continueTexture = Style("continue");
		gui.rightTexture = Style("right");
		gui.leftTexture = Style("left");
		// Nine materials, listed in the same order as the nine swatch fields set above, from blue
		// to yellow.
		gui.colors = new[] { new Color(0, 0, 1), new Color(0.48f, 0.25f, 0), new Color(0, 1, 1), new Color(0, 1, 0),
			new Color(1, 0, 1), new Color(1, 0.5f, 0), new Color(1, 0.75f, 0.8f), new Color(1, 0, 0), new Color(1, 0.92f, 0) }
			.Select(c => new Material { color = c }).ToArray();
		// The three arrays share index i: car i starts inactive and has a Body child at the world
		// origin with a Renderer, plus its own stats texture.
		gui.cars = new GameObject[4];
		gui.body = new GameObject[4];
		gui.carParameters = new Texture[4];
		for (int i = 0; i < 4; i++)
		{
			gui.cars[i] = new GameObject("Car" + i);
			gui.cars[i].SetActive(false);
			gui.body[i] = Part("Body" + i, gui.cars[i], new Vector3(0, 0, 0));
			gui.body[i].AddComponent<Renderer>();
			gui.carParameters[i] = Art("car" + i + " stats");
		}
		gui.buttonSound = new AudioClip { name = "click" };
		gui.musicSource = new GameObject("Music").AddComponent<AudioSource>();
		gui.soundSource = new GameObject("Sound").AddComponent<AudioSource>();
	}

	static GameObject Pedal(string name, float x)
	{
		GameObject pedal = new GameObject(name);
		pedal.transform.position = new Vector3(x, 0.15f, 0);
		pedal.transform.localScale = new Vector3(0.12f, 0.2f, 1);
		// GUITexture.HitTest takes the position as the centre and localScale as the size, both as
		// shares of the screen. The accelerator at x 0.9 spans 1075 to 1229 px and 36 to 180 px
		// from the bottom. So the command "click 1150 600", whose y is 120 from the bottom, lands
		// on it.
		pedal.AddComponent<GUITexture>().texture = Art(name);
		Bike_Selection_button_Script button = pedal.AddComponent<Bike_Selection_button_Script>();
		button.normal = pedal.transform.localScale;
		button.press = new Vector3(0.14f, 0.24f, 1);
		return pedal;
	}

	static WheelCollider Wheel(string name, GameObject car, float x, float z)
	{
		// The offset is added to the car's world position: x -0.8 and 0.8 are the two sides, and z
		// 1.2 and -1.2 are front and rear. WheelL on a car at the origin sits at (-0.8, 0, 1.2).
		return Part(name, car, car.transform.position + new Vector3(x, 0, z)).AddComponent<WheelCollider>();
	}

	static void PlayGame()
	{
		GameObject hud = new GameObject("HUD");
		GUI_Script gui = hud.AddComponent<GUI_Script>();
		gui.texPause = Style("pause");
		gui.texBGPause = Art("pause board");
		gui.texBGFailed = Art("failed board");
		gui.texBGComp = Art("complete board");
		gui.newImageBoard = Art("new best badge");
		gui.headtingText = Style("heading");
		gui.compText = Style("time text");
		gui.loading = Art("spinner");
		// The names before "resume" fill slots: "message" is at index 0, and "resume", "menu" and
		// "restart" are at 12, 13 and 14.
		gui.myskin = Skin("message", "", "", "", "", "", "", "", "", "", "", "", "resume", "menu", "restart");
		gui.acclerator = Pedal("Accelerator", 0.9f);
		gui.brake = Pedal("Brake", 0.1f);
		gui.topcamera = new GameObject("TopCamera");

		LapTimer timer = hud.AddComponent<LapTimer>();
		// No names, so customStyles is empty, and the skin's built-in styles keep empty names.
		timer.guiSkin = Skin();
		timer.blackBg = Style("black box");
		timer.redBg = Style("red caption");
		timer.timerBg = Style("timer");
		timer.signalTexture1 = Art("signal 1");
		timer.signalTexture2 = Art("signal 2");
		timer.signalTexture3 = Art("signal 3");
		timer.signalTexture4 = Art("go");
		hud.AddComponent<adscontroller>();

		GameObject car = new GameObject("PlayerCar");
		car.AddComponent<Rigidbody>();
		car.AddComponent<CarControllerV2>();
		car.AddComponent<Collider>();
		AntiRollBar bar = car.AddComponent<AntiRollBar>();
		bar.WheelL = Wheel("WheelL", car, -0.8f, 1.2f);
		bar.WheelR = Wheel("WheelR", car, 0.8f, 1.2f);
		car.AddComponent<Set_Check_Point>().guitext = new GameObject("CheckPointText").AddComponent<GUIText>();
		for (int i = 1; i <= 2; i++)
		{
			// Two checkpoints tagged CheckPoint, at z 100 and z 200, each with a Collider.
			GameObject checkPoint = new GameObject("CheckPoint" + i) { tag = "CheckPoint" };
			checkPoint.transform.position = new Vector3(0, 0, 100 * i);
			checkPoint.AddComponent<Collider>();
		}

		GameObject rival = new GameObject("RivalCar");
		rival.AddComponent<Rigidbody>();
		rival.AddComponent<AudioSource>();
		AICarScript ai = rival.AddComponent<AICarScript>();
		ai.isControll = true;
		ai.wheelFL = Wheel("WheelFL", rival, -0.8f, 1.2f);
		ai.wheelFR = Wheel("WheelFR", rival, 0.8f, 1.2f);
		ai.wheelRL = Wheel("WheelRL", rival, -0.8f, -1.2f);
		ai.wheelRR = Wheel("WheelRR", rival, 0.8f, -1.2f);
		ai.breakingMesh = Part("BrakeLights", rival, rival.transform.position).AddComponent<Renderer>();
		ai.idleBreakLight = new Material { name = "brake light off" };
		ai.activeBreakLight = new Material { name = "brake light on" };
		ai.gearRatio = new[] { 20, 50, 90, 150, 250 };
		// The group itself is the first waypoint, ahead and to the right of the rival.
		GameObject path = new GameObject("Path");
		path.transform.position = new Vector3(20, 0, 20);
		ai.pathGroup = path.transform;
		// These are children of the group, given by world position, in the order (20,0,100),
		// (-50,0,100), (-50,0,0).
		Part("Waypoint1", path, new Vector3(20, 0, 100));
		Part("Waypoint2", path, new Vector3(-50, 0, 100));
		Part("Waypoint3", path, new Vector3(-50, 0, 0));

		GameObject camera = new GameObject("Camera");
		camera.AddComponent<SmoothFollow>();
		camera.AddComponent<MouseOrbit>();
		// Only CamManager gets the player car. SmoothFollow and MouseOrbit have no target, so
		// their LateUpdate moves nothing until one is set.
		camera.AddComponent<CamManager>().target = car;
	}
}
