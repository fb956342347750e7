using System;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;

/// <summary>
/// Does the engine's part: opens the splash scene, then reads one command a line (click X Y,
/// key NAME, wait SECONDS, load SCENE, prefs) and after each prints what was logged since the last
/// one, repeats folded, and what the last frame drew. It ends at the end of input or on quit.
/// </summary>
public static class Program
{
	public static void Main()
	{
		Run(Console.In, Console.Out);
	}

	public static void Run(TextReader input, TextWriter output)
	{
		Scenes.Open();
		string line;
		while (!Host.quit && (line = input.ReadLine()) != null)
		{
			string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			if (words.Length == 0)
				continue;
			Host.log.Clear();
			try
			{
				Command(words, output);
			}
			catch (Exception e)
			{
				output.WriteLine("error: " + (e.InnerException ?? e).Message);
			}
			for (int i = 0; i < Host.log.Count; i++)
			{
				int count = 1;
				while (i + 1 < Host.log.Count && Host.log[i + 1] == Host.log[i])
				{
					count++;
					i++;
				}
				output.WriteLine(Host.log[i] + (count > 1 ? " (x" + count + ")" : ""));
			}
			output.WriteLine("-- " + Host.scene + " at " + Time.time.ToString("0.00", CultureInfo.InvariantCulture) + " s");
			foreach (Host.Drawn drawn in Host.screen)
				output.WriteLine(drawn);
		}
	}

	static float Number(string word)
	{
		return float.Parse(word, CultureInfo.InvariantCulture);
	}

	static void Command(string[] words, TextWriter output)
	{
		switch (words[0])
		{
			case "click":
				Host.Click(Number(words[1]), Number(words[2]));
				break;
			case "key":
				Host.Key(Enum.Parse<KeyCode>(words[1]));
				break;
			case "wait":
				Host.Wait(Number(words[1]));
				break;
			case "load":
				Host.LoadScene(words[1]);
				Host.Frame();
				break;
			case "prefs":
				foreach (string pref in Host.Prefs())
					output.WriteLine(pref);
				break;
			default:
				output.WriteLine("commands: click X Y, key NAME, wait SECONDS, load SCENE, prefs");
				break;
		}
	}
}
