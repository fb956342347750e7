// The engine's own part, which Unity does and the scripts never call: it holds the open scene,
// runs frames (Start, due invokes, FixedUpdate, Update, LateUpdate, OnGUI), feeds input, swaps
// scenes when a script asks for one, and keeps the log and what the last frame drew.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Host
	{
		internal class Pending
		{
			public MonoBehaviour target;
			public string method;
			public double due;
			public double rate;
		}

		public struct Drawn
		{
			public string kind;
			public Rect rect;
			public string text;
			public string name;

			public override string ToString() { return kind + " " + rect + (text == "" ? "" : " \"" + text + "\"") + " " + name; }
		}

		internal static List<Pending> invokes = new List<Pending>();
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
		static string asked;

		/// <summary>Scaled seconds since the run began: Time.time.</summary>
		public static double clock;
		/// <summary>Scene names by build index, for loads by number.</summary>
		public static string[] buildOrder = new string[0];
		/// <summary>Fills a new, empty scene with the named scene's objects.</summary>
		public static Action<string> sceneBuilder = name => { };
		public static string scene;
		public static bool quit;
		public static List<string> log = new List<string>();
		/// <summary>What the last frame's OnGUI calls drew, in order.</summary>
		public static List<Drawn> screen = new List<Drawn>();

		/// <summary>A fresh run: no objects, preferences, input, time or log.</summary>
		public static void Reset()
		{
			LoadScene(null);
			PlayerPrefs.DeleteAll();
			Input.held.Clear();
			EndFrame();
			clock = 0;
			Time.timeScale = 1;
			AudioListener.volume = 1;
			AudioListener.pause = false;
			Application.platform = RuntimePlatform.Android;
			quit = false;
			log.Clear();
			screen.Clear();
		}

		public static void LoadScene(string name)
		{
			foreach (GameObject obj in GameObject.scene)
				foreach (Object part in obj.components.Append<Object>(obj))
					part.destroyed = true;
			GameObject.scene.Clear();
			invokes.Clear();
			asked = null;
			scene = name;
			if (name != null)
				sceneBuilder(name);
		}

		internal static void Ask(string name)
		{
			asked = name;
			Log("[load] " + name);
		}

		internal static void Log(string line)
		{
			log.Add(line);
		}

		internal static void Call(Component target, string methodName, params object[] args)
		{
			MethodInfo method;
			if (!methods.TryGetValue((target.GetType(), methodName), out method))
				methods[(target.GetType(), methodName)] = method =
					target.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method != null)
				method.Invoke(target, method.GetParameters().Length == 0 ? null : args);
		}

		/// <summary>The enabled scripts of active objects, each checked as it is reached.</summary>
		static IEnumerable<MonoBehaviour> Live()
		{
			return GameObject.scene.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToArray()
				.Where(script => !script.destroyed && script.enabled && script.gameObject.activeInHierarchy);
		}

		static void Each(string methodName)
		{
			foreach (MonoBehaviour script in Live())
				Call(script, methodName);
		}

		public static void Frame()
		{
			foreach (MonoBehaviour script in Live().Where(script => !script.started))
			{
				script.started = true;
				Call(script, "Start");
			}
			Time.deltaTime = Time.timeScale / 60;
			clock += Time.deltaTime;
			Pending due;
			while (Time.timeScale > 0 && (due = invokes.Where(p => p.due <= clock + 1e-6).OrderBy(p => p.due).FirstOrDefault()) != null)
			{
				if (due.rate > 0)
					due.due += due.rate;
				else
					invokes.Remove(due);
				Call(due.target, due.method);
			}
			if (Time.timeScale > 0)
			{
				foreach (Rigidbody body in GameObject.scene.SelectMany(o => o.components.OfType<Rigidbody>()))
					body.forces.Clear();
				Each("FixedUpdate");
			}
			Each("Update");
			Each("LateUpdate");
			GUI.BeginFrame();
			Each("OnGUI");
			EndFrame();
			if (asked != null)
				LoadScene(asked);
		}

		static void EndFrame()
		{
			Input.down.Clear();
			Input.up.Clear();
			Input.lastPosition = Input.mousePosition;
		}

		public static void Wait(float seconds)
		{
			for (int i = 0; i < Math.Round(seconds * 60); i++)
				Frame();
		}

		/// <summary>Puts the pointer at a GUI point (y from the top).</summary>
		public static void Point(float x, float y)
		{
			Input.mousePosition = new Vector3(x, Screen.height - y, 0);
		}

		/// <summary>A key (or Mouse0, the pointer) goes down for the next frame and is held.</summary>
		public static void Down(KeyCode key)
		{
			Input.held.Add(key);
			Input.down.Add(key);
		}

		public static void Up(KeyCode key)
		{
			Input.held.Remove(key);
			Input.up.Add(key);
		}

		/// <summary>A key goes down on one frame and comes up on the next.</summary>
		public static void Key(KeyCode key)
		{
			Down(key);
			Frame();
			Up(key);
			Frame();
		}

		/// <summary>A press at a GUI point, released on the next frame.</summary>
		public static void Click(float x, float y)
		{
			Point(x, y);
			Key(KeyCode.Mouse0);
		}

		/// <summary>The stored preferences, one "key = value" a line.</summary>
		public static IEnumerable<string> Prefs()
		{
			return PlayerPrefs.stored.Select(p => p.Key + " = " + p.Value);
		}
	}
}
