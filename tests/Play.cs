using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Plays the game from scene 0 through the example's command reader, as a player does.</summary>
static class Play {
	static StringWriter output;

	public static string[] Run(string commands, int unlockLevel = 0) {
		var prefs = Path.Combine(Path.GetTempPath(), "playerprefs-tests.txt");
		File.Delete(prefs);
		Environment.SetEnvironmentVariable("PLAYERPREFS", prefs);
		if (unlockLevel > 0) File.WriteAllText(prefs, "unlockLevel " + unlockLevel);
		OptionScreen.soundoff_bool = false;
		output = new StringWriter();
		Game.Run(new StringReader(commands), output);
		return Lines();
	}

	/// <summary>Goes on with the game of the last run: what these commands print.</summary>
	public static string[] Then(string commands) {
		Engine.Out = output = new StringWriter();
		foreach (var line in commands.Split('\n')) Game.Follow(line, output);
		return Lines();
	}

	static string[] Lines() => output.ToString().Split('\n', StringSplitOptions.RemoveEmptyEntries);

	/// <summary>The scene loads and other lines that tell where the game went, in order.</summary>
	public static string[] Went(string commands, int unlockLevel = 0) =>
		Run(commands, unlockLevel).Where(line => line.StartsWith("load ") || line == "quit" || line.StartsWith("open ")).ToArray();

	/// <summary>The position in an object's line of `show`.</summary>
	public static float[] Position(string line) =>
		line.Split(' ')[3].Split(',').Select(n => float.Parse(n, System.Globalization.CultureInfo.InvariantCulture)).ToArray();

	/// <summary>The last line printed that starts with the given words.</summary>
	public static string Last(string[] output, string start) => output.Last(line => line.StartsWith(start));
}
