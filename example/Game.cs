// The host's part of the game: starts it at scene 0 and reads commands on standard input, a line
// each, that stand in for the device's touch screen and keys and for the physics engine.
using System;
using System.Globalization;
using System.IO;
using UnityEngine;

public static class Game {
	public static void Main() { Run(Console.In, Console.Out); }

	/// <summary>
	/// Resets the engine, sends its output to the writer, registers the scenes and loads scene 0.
	/// Lines are then followed until input ends or the engine starts quitting.
	/// </summary>
	public static void Run(TextReader input, TextWriter output) {
		Engine.Reset();
		Engine.Out = output;
		Scenes.Register();
		Engine.Load(0);
		string line;
		while (!Engine.Quitting && (line = input.ReadLine()) != null) Follow(line, output);
	}

	/// <summary>Follows one command line, or prints why it can't.</summary>
	public static void Follow(string line, TextWriter output) {
		// Text after '#' is dropped and runs of spaces collapse, so "tap 1 2 # aim" gives tap, 1,
		// 2. Blank lines do nothing.
		var words = line.Split('#')[0].Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0) return;
		// Format, argument and overflow errors become an "error <message>" line and reading goes
		// on; any other exception ends Run.
		try {
			Follow(words, output);
		} catch (Exception error) when (error is FormatException || error is ArgumentException || error is OverflowException) {
			output.WriteLine("error " + error.Message);
		}
	}

	static void Follow(string[] words, TextWriter output) {
		// A missing value throws ArgumentException, so a short command prints an error line
		// instead of failing on the index.
		string Word(int i) => i < words.Length ? words[i] : throw new ArgumentException("too few values for " + words[0]);
		float X() => Number(Word(1));
		float Y(int i = 2) => Number(Word(i));
		switch (words[0]) {
			case "screen": Engine.Resize(Whole(Word(1)), Whole(Word(2))); break;
			case "load":
				// A number is a scene index; any other word is looked up as a scene name, and a
				// failed load is reported.
				if (!Engine.Load(int.TryParse(Word(1), out var index) ? index : Engine.IndexOf(Word(1)))) throw new ArgumentException("no scene " + Word(1));
				break;
			case "frames": Frames(Whole(Word(1))); break;
			case "tap":
				Touch(TouchPhase.Began, X(), Y());
				Touch(TouchPhase.Ended, X(), Y());
				break;
			case "hold":
				int held = Whole(Word(3));
				Touch(TouchPhase.Began, X(), Y());
				// hold n runs Began, n-1 Stationary and Ended frames; with n 0 or 1 it runs only
				// Began and Ended.
				for (; held > 1; held--) Touch(TouchPhase.Stationary, X(), Y());
				Touch(TouchPhase.Ended, X(), Y());
				break;
			case "drag":
				int steps = Whole(Word(4));
				Touch(TouchPhase.Began, X(), Y());
				// For drag 200 250 110 10, the moves go to y 236, 222 and so on down to 110, with
				// x fixed, and then end at 110.
				for (int n = 1; n <= steps; n++) Touch(TouchPhase.Moved, X(), Y() + (Y(3) - Y()) * n / steps);
				Touch(TouchPhase.Ended, X(), Y(3));
				break;
			case "key":
				Engine.Press(Enum.Parse<KeyCode>(Word(1)));
				Frames(1);
				break;
			case "trigger":
				Engine.Trigger(Named(Word(1)), Named(Word(2)));
				Frames(1);
				break;
			case "spray":
				var jet = Named(Word(1));
				var hit = Named(Word(2));
				if (jet.particleSystem == null) throw new ArgumentException(Word(1) + " has no ParticleSystem");
				// Frames still run after the jet or target is gone, but spraying stops.
				for (int n = Whole(Word(3)); n > 0 && !Engine.Quitting; n--) {
					if (jet && hit) Engine.Spray(jet, hit);
					Engine.Frame();
				}
				break;
			case "show": foreach (var line in Engine.Show()) output.WriteLine(line); break;
			case "prefs": foreach (var line in Engine.Prefs()) output.WriteLine(line); break;
			default: throw new ArgumentException("unknown command " + words[0]);
		}
	}

	static void Frames(int count) {
		// After a quit, frame and touch commands do nothing.
		for (; count > 0 && !Engine.Quitting; count--) Engine.Frame();
	}

	static void Touch(TouchPhase phase, float x, float y) {
		if (Engine.Quitting) return;
		Engine.Press(phase, x, y);
		Engine.Frame();
	}

	static GameObject Named(string name) => Engine.Find(name) ?? throw new ArgumentException("no object " + name);

	/// <summary>
	/// The invariant culture reads "1.5" the same everywhere, and Float allows a sign and an
	/// exponent.
	/// </summary>
	static float Number(string word) => float.Parse(word, NumberStyles.Float, CultureInfo.InvariantCulture);

	static int Whole(string word) {
		var value = int.Parse(word, CultureInfo.InvariantCulture);
		return value >= 0 ? value : throw new ArgumentException("not a count: " + word);
	}
}
