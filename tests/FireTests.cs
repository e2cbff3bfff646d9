/*
 * Plays the fire levels (scenes 11, 7 and 13) by feeding Play scripts of the same one-line
 * commands that Game.Follow reads, and checks the printed object, label, texture, load and pref
 * lines. Play.Run starts a game, with an optional stored unlockLevel. Play.Then continues the game
 * that Run left, and the engine can also be driven directly after a Run. Level3BG.score_count is
 * static, so a test can set it between calls and the next script sees it.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class FireTests {
	/// <summary>
	/// The trailing space in the prefix keeps "water" from also matching "water_level" lines;
	/// Play.Last picks the latest match, so a name shown several times gives its state at the final
	/// show.
	/// </summary>
	static string Line(string[] output, string name) => Play.Last(output, "object " + name + " ");

	[Fact]
	public void Firelevel4PutsOutBothFiresAndOpensTheWall() {
		// The drag aims the jet upward before spraying. Starting from unlockLevel 1, the last two
		// lines must be the move to level selection and the stored value 2.
		var output = Play.Run("load 11\ndrag 240 200 250 10\nspray water Cube_fire1 33\nframes 70\nspray water Capat_cube 46\nshow\nspray water Cube_fire2 33\nframes 1\nprefs", unlockLevel: 1);
		Assert.Contains("gravity 24 paused", Line(output, "water"));
		Assert.DoesNotContain(output, l => l.StartsWith("object Cube_fire1"));
		Assert.StartsWith("object fireman pos -42,", Line(output, "fireman"));
		Assert.EndsWith("inactive", Line(output, "open_Wall"));
		Assert.Equal(new[] { "load 5 LevelSelection", "pref unlockLevel 2" }, output.Skip(output.Length - 2));
		// The fires move with the scene on a larger screen, and shrink under the jet on a portrait one.
		Assert.StartsWith("object Cube_fire1 pos -120,-160,0 ", Line(Play.Run("screen 960 640\nload 11\nframes 1\nshow"), "Cube_fire1"));
		Assert.DoesNotContain(Play.Run("screen 320 480\nload 11\nspray water Cube_fire1 30\nshow"), l => l.StartsWith("object Cube_fire1"));
	}

	[Fact]
	public void Firelevel4JetPlaysOnlyOutsideThePauseCorner() {
		Play.Run("load 11\nframes 1");
		// At 50,50 the touch falls in the pause corner, so the water stays paused and muted; at
		// 240,200 it plays unmuted.
		Engine.Press(TouchPhase.Began, 50, 50);
		Engine.Frame();
		Assert.Contains("paused audio volume 1 mute true", Engine.Show().First(l => l.StartsWith("object water ")));
		Engine.Press(TouchPhase.Began, 240, 200);
		Engine.Frame();
		Assert.Contains("playing audio volume 1 mute false", Engine.Show().First(l => l.StartsWith("object water ")));
	}

	[Fact]
	public void Firelevel4GaugeDrainsWhileHeldAndFailsAtTheEnd() {
		// hold n runs n+1 frames, so hold 240 200 301 is 302 frames. The tap at 15,15 pauses, so
		// the 400-frame hold after it leaves the gauge at 45; a 3001-frame hold empties it to 0
		// and shows tryagain.
		var output = Play.Run("load 11\nhold 240 200 301\nframes 1\nshow\ntap 15 15\nhold 240 200 400\ntap 15 15\nframes 1\nshow\nload 11\nhold 240 200 3001\nframes 1\nshow\ntap 270 290\nhold 240 200 3001\nframes 1\ntap 210 290\nload 11\nkey Escape");
		var gauges = output.Where(l => l.StartsWith("object water_level ")).ToArray();
		Assert.Equal(new[] { "scale 1,45,1", "scale 1,45,1", "scale 1,0,1" }, gauges.Select(l => l.Substring(l.IndexOf("scale"))));
		Assert.Contains("texture tryagainTexture 0,0,480,320", output);
		// Skip(2) drops the Splash load and the first scripted load. Then come the reload, the
		// retry at 270,290, the exit at 210,290, another load, and Escape back to level selection.
		Assert.Equal(new[] { "load 11 firelevel4", "load 11 firelevel4", "load 5 LevelSelection", "load 11 firelevel4", "load 5 LevelSelection" },
			output.Where(l => l.StartsWith("load")).Skip(2));
	}

	[Fact]
	public void Firelevel2PutsOutFiveFiresAgainstTheClock() {
		// Builds five lines, "spray water Fire_1 9" through "spray water Fire_5 9", one after
		// another.
		var sprays = string.Concat(Enumerable.Range(1, 5).Select(n => $"spray water Fire_{n} 9\n"));
		var output = Play.Run($"load 7\nframes 1\nshow\ntap 100 200\nframes 60\nshow\n{sprays}frames 1\nprefs", unlockLevel: 3);
		Assert.Contains("label \"Time:- 1 :30\" 0,0,100,45", output);
		Assert.Contains("label \"Time:- 1 :29\" 0,0,100,45", output);
		Assert.StartsWith("object fireman pos 0,-100,0 scale -1,", Line(output, "fireman"));
		// The first and last ladder lines differ, so the ladder moved between the two shows.
		Assert.NotEqual(Line(output, "ladder"), output.First(l => l.StartsWith("object ladder ")));
		Assert.Equal(new[] { "load 5 LevelSelection", "pref unlockLevel 4" }, output.Skip(output.Length - 2));
		Assert.DoesNotContain(Play.Run("screen 320 480\nload 7\nspray water Fire_1 9\nshow"), l => l.StartsWith("object Fire_1 "));
	}

	[Fact]
	public void Firelevel2FailsAtZeroAndPauseHoldsTheClock() {
		// Taps at 15,75 pause and then resume, and the clock still reads 1:30 after the paused 120
		// frames. It reaches 0:1 after 5397 more frames and 0:0 one frame later. The retry at
		// 270,290 reloads scene 7, and 210,290 leaves to level selection after the second run out.
		var output = Play.Run("load 7\ntap 15 75\nframes 120\nshow\ntap 15 75\nframes 5397\nshow\nframes 1\nshow\ntap 270 290\nframes 5401\ntap 210 290");
		var clocks = output.Where(l => l.StartsWith("label")).ToArray();
		Assert.Equal(new[] { "label \"Time:- 1 :30\" 0,0,100,45", "label \"Time:- 0 :1\" 0,0,100,45", "label \"Time:- 0 :0\" 0,0,100,45" }, clocks);
		Assert.Contains("texture tryagainTexture 0,0,480,320", output);
		Assert.Equal(new[] { "load 7 Firelevel2", "load 5 LevelSelection" }, output.Where(l => l.StartsWith("load")).Skip(2));
	}

	[Fact]
	public void Firelevel3CountsFiresPutOutAndLivesLost() {
		var output = Play.Run("load 13\nframes 242\nshow");
		var parachutes = output.Where(l => l.StartsWith("object parachute")).ToArray();
		Assert.Equal(2, parachutes.Length);
		// The first, made at once at a random x, falls; the second, made at 4 s, starts to.
		Assert.InRange(Play.Position(parachutes[0])[0], -100, 185);
		Assert.InRange(Play.Position(parachutes[0])[1], 160, 180);
		Assert.InRange(Play.Position(parachutes[1])[1], 249.9f, 250);
		// Split(' ')[1] takes the object's name from "object <name> ...". Spraying that parachute
		// raises the target count to 1.
		Assert.Contains("label \"Target: 1/20\" 0,0,300,100", Play.Then($"spray water {parachutes[0].Split(' ')[1]} 300\nshow"));
		output = Play.Then("frames 2800\nshow\ntap 270 290");
		// Splitting on spaces and quotes turns `label "Life: 3" ...` into "label", "", "Life:",
		// "3", so index 3 is the number of lives.
		Assert.True(int.Parse(output.First(l => l.StartsWith("label \"Life: ")).Split(' ', '"')[3]) <= 0);
		Assert.Contains("texture tryagainTexture 0,0,480,320", output);
		Assert.Equal("load 13 firelevel3", output.Last());
	}

	[Fact]
	public void Firelevel3WinsAtTwentyAndUnlocksOnlyOverFour() {
		foreach (var stored in new[] { 4, 3 }) {
			var parachute = Play.Run("load 13\nframes 1\nshow", unlockLevel: stored).First(l => l.StartsWith("object parachute")).Split(' ')[1];
			// Set after the load, a count of 19 means one more fire wins. A stored 4 becomes 5,
			// while a stored 3 is left at 3; the reload then shows the count back at 0.
			Level3BG.score_count = 19;
			Assert.Equal(new[] { "load 5 LevelSelection", "pref unlockLevel " + (stored == 4 ? 5 : 3) }, Play.Then($"spray water {parachute} 300\nprefs"));
			// Played again, the level counts from nothing.
			Assert.Contains("label \"Target: 0/20\" 0,0,300,100", Play.Then("load 13\nframes 1\nshow"));
		}
	}
}
