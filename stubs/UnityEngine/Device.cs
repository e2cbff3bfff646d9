// Stand-in for the Unity engine: the device and application services that the scripts in src/ call.
// The host feeds the screen and input through Engine; PlayerPrefs keep to a plain text file.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine {

public static class Screen {
	public static int width { get; internal set; } = 480;
	public static int height { get; internal set; } = 320;
}

public enum TouchPhase { Began, Moved, Stationary, Ended }

public enum KeyCode { Escape, Home, LeftArrow }

public struct Touch {
	public Vector2 position { get; internal set; }
	public TouchPhase phase { get; internal set; }
}

public static class Input {
	internal static Touch[] current = new Touch[0];
	internal static KeyCode? key;
	public static Touch[] touches => (Touch[])current.Clone();
	public static int touchCount => current.Length;
	public static bool GetKeyDown(KeyCode code) => key == code;
}

public static class Time {
	public static float deltaTime => 1 / 60f;
}

public static class Random {
	static readonly System.Random source = new System.Random();
	public static float Range(float min, float max) => min + (float)source.NextDouble() * (max - min);
	public static int Range(int min, int max) => max > min ? source.Next(min, max) : min;
}

public static class Debug {
	public static void Log(object message) { Console.Error.WriteLine(message); }
}

public class WaitForSeconds {
	internal readonly float seconds;
	public WaitForSeconds(float seconds) { this.seconds = seconds; }
}

public static class Application {
	public static void LoadLevel(int index) { Engine.requested = index; }
	public static void LoadLevel(string name) { Engine.requested = Engine.IndexOf(name); }
	public static void Quit() {
		if (!Engine.Quitting) Engine.Out.WriteLine("quit");
		Engine.Quitting = true;
	}
	public static void OpenURL(string url) { Engine.Out.WriteLine("open " + url); }
}

/// <summary>
/// Kept in memory; Save writes them a line `KEY VALUE` each to the file that PLAYERPREFS names, else
/// playerprefs.txt in the working folder, which the first call reads.
/// </summary>
public static class PlayerPrefs {
	static Dictionary<string, int> stored;

	static string File => Environment.GetEnvironmentVariable("PLAYERPREFS") ?? "playerprefs.txt";

	static Dictionary<string, int> Stored {
		get {
			if (stored != null) return stored;
			stored = new Dictionary<string, int>();
			if (System.IO.File.Exists(File))
				foreach (var line in System.IO.File.ReadAllLines(File)) {
					var part = line.Split(' ');
					if (part.Length == 2 && int.TryParse(part[1], out var value)) stored[part[0]] = value;
				}
			return stored;
		}
	}

	internal static void Forget() { stored = null; }

	public static int GetInt(string key, int defaultValue) => Stored.TryGetValue(key, out var value) ? value : defaultValue;
	public static void SetInt(string key, int value) { Stored[key] = value; }
	public static void Save() { System.IO.File.WriteAllLines(File, Lines()); }

	internal static IEnumerable<string> Lines() => Stored.OrderBy(p => p.Key, StringComparer.Ordinal).Select(p => p.Key + " " + p.Value);
}
}
