// Stand-in for Unity's runtime services (UnityEngine: Input, Screen, Time, PlayerPrefs,
// Application, AudioSource, AudioListener, AudioClip, Debug, Handheld and their enums). Input is
// what Host feeds; preferences stay in memory; loads, quits, URLs and the spinner are logged.
using System.Collections.Generic;

namespace UnityEngine
{
	public enum KeyCode
	{
		Escape = 27,
		C = 99,
		Mouse0 = 323
	}

	public enum TouchPhase
	{
		Began,
		Moved,
		Stationary,
		Ended
	}

	public struct Touch
	{
		public Vector2 position;
		public TouchPhase phase;
	}

	public static class Input
	{
		internal static HashSet<KeyCode> held = new HashSet<KeyCode>(), down = new HashSet<KeyCode>(), up = new HashSet<KeyCode>();
		/// <summary>In screen pixels, y from the bottom.</summary>
		public static Vector3 mousePosition;
		internal static Vector3 lastPosition;

		public static bool GetKey(KeyCode key) { return held.Contains(key); }
		public static bool GetKeyDown(KeyCode key) { return down.Contains(key); }
		public static bool GetKeyUp(KeyCode key) { return up.Contains(key); }
		public static bool GetMouseButton(int button) { return GetKey(KeyCode.Mouse0 + button); }
		public static bool GetMouseButtonDown(int button) { return GetKeyDown(KeyCode.Mouse0 + button); }
		public static bool GetMouseButtonUp(int button) { return GetKeyUp(KeyCode.Mouse0 + button); }

		/// <summary>On Android the pointer is a finger, touching from its press to its release.</summary>
		public static int touchCount
		{
			get { return Application.platform == RuntimePlatform.Android && (GetMouseButton(0) || GetMouseButtonUp(0)) ? 1 : 0; }
		}

		public static Touch GetTouch(int index)
		{
			return new Touch
			{
				position = new Vector2(mousePosition.x, mousePosition.y),
				phase = GetMouseButtonDown(0) ? TouchPhase.Began : GetMouseButtonUp(0) ? TouchPhase.Ended
					: mousePosition.x != lastPosition.x || mousePosition.y != lastPosition.y ? TouchPhase.Moved : TouchPhase.Stationary
			};
		}
	}

	public static class Screen
	{
		public static int width = 1280;
		public static int height = 720;
		public static int sleepTimeout;
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
	}

	public static class Time
	{
		public static float timeScale = 1;
		/// <summary>Scaled: a frame is 1/60 s times timeScale.</summary>
		public static float deltaTime;
		public static float time { get { return (float)Host.clock; } }
	}

	public static class PlayerPrefs
	{
		internal static SortedDictionary<string, object> stored = new SortedDictionary<string, object>();

		public static string GetString(string key) { return GetString(key, ""); }

		public static string GetString(string key, string defaultValue)
		{
			object value;
			return stored.TryGetValue(key, out value) && value is string ? (string)value : defaultValue;
		}

		public static int GetInt(string key, int defaultValue)
		{
			object value;
			return stored.TryGetValue(key, out value) && value is int ? (int)value : defaultValue;
		}

		public static void SetString(string key, string value) { stored[key] = value; }
		public static void SetInt(string key, int value) { stored[key] = value; }

		/// <summary>Kept in memory, so there is nothing to write.</summary>
		public static void Save()
		{
		}

		public static void DeleteAll() { stored.Clear(); }
	}

	public enum RuntimePlatform
	{
		WindowsEditor = 7,
		Android = 11
	}

	public static class Application
	{
		/// <summary>Read by scripts as they are made; Host may set another platform first.</summary>
		public static RuntimePlatform platform = RuntimePlatform.Android;

		public static void LoadLevel(string name) { Host.Ask(name); }
		public static void LoadLevelAsync(string name) { Host.Ask(name); }
		public static void LoadLevelAsync(int index) { Host.Ask(Host.buildOrder[index]); }

		public static void Quit()
		{
			Host.quit = true;
			Host.Log("[quit]");
		}

		public static void OpenURL(string url) { Host.Log("[url] " + url); }
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Behaviour
	{
		public bool mute;
		public float pitch = 1;
		public bool isPlaying;
		/// <summary>How many one-shots were played, muted or not.</summary>
		public int oneShots;

		public void Play() { isPlaying = true; }
		public void Pause() { isPlaying = false; }
		public void PlayOneShot(AudioClip clip) { oneShots++; }
	}

	public static class AudioListener
	{
		public static float volume = 1;
		public static bool pause;
	}

	public static class Debug
	{
		public static void Log(object message) { Host.Log("" + message); }
	}

	public enum AndroidActivityIndicatorStyle
	{
		Large
	}

	public static class Handheld
	{
		static AndroidActivityIndicatorStyle style;

		public static void SetActivityIndicatorStyle(AndroidActivityIndicatorStyle value) { style = value; }
		public static void StartActivityIndicator() { Host.Log("[spinner] " + style); }
	}
}
