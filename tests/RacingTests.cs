/*
 * Plays the four racing levels (scenes 6, 8, 9, 10) through Play scripts and checks truck
 * steering, collision failure, pause, car respawning, sound-off volume and the unlock stored on
 * winning.
 */
using System.Linq;
using Xunit;

public class RacingTests {

	[Theory]
	[InlineData(6, "Racing1", "load 11 firelevel4", 271)]
	[InlineData(8, "Racing2", "load 12 Firelevel1", 271)]
	[InlineData(9, "Racing3", "load 7 Firelevel2", 265)]
	[InlineData(10, "Racing4", "load 13 firelevel3", 271)]
	public void LevelSteersFailsOnTheThirdHitAndWinsAtTheTop(int scene, string name, string next, int retryX) {
		// Three collisions between a red car clone and the truck, each run as one frame by the
		// trigger command.
		var hits = string.Concat(Enumerable.Repeat("trigger red(Clone) firebrigade\n", 3));
		// A 90-value hold at the right edge moves the truck to about x 118, and one at the left
		// edge moves it to about -118. After the third hit, the taps at 80,240 and 80,190 load
		// nothing; only the retry at retryX,290 and Escape do.
		var output = Play.Run($"load {scene}\nhold 390 290 90\nshow\nhold 80 290 180\nshow\n{hits}show\ntap 80 240\ntap 80 190\ntap {retryX} 290\nkey Escape");
		var truck = output.Where(l => l.StartsWith("object firebrigade")).Select(Play.Position).ToArray();
		Assert.InRange(truck[0][0], 116, 120);
		Assert.InRange(truck[1][0], -120, -116);
		Assert.Contains("shots 3", Play.Last(output, "object red(Clone)"));
		Assert.Contains("texture tryagainTexture 0,0,480,320", output);
		Assert.Equal(new[] { "load 0 Splash", $"load {scene} {name}", $"load {scene} {name}", "quit" }, output.Where(l => l.StartsWith("load") || l == "quit"));
		// After failing, 210,290 goes to level selection; after 500 frames the level is won and
		// 260,290 moves on to the next scene.
		Assert.Equal("load 5 LevelSelection", Play.Went($"load {scene}\nframes 61\n{hits}tap 210 290").Last());
		Assert.Equal(next, Play.Went($"load {scene}\nframes 500\ntap 260 290").Last());
	}

	[Fact]
	public void PauseFreezesTheRoadAndHomeOrReloadLeaveARunningLevel() {
		// Tapping 80,150 pauses and unpauses. The road must not change across the paused 20 frames
		// but must move after resuming.
		var output = Play.Run("load 8\nframes 5\ntap 80 150\nshow\nframes 20\nshow\ntap 80 150\nframes 1\nshow");
		var roads = output.Where(l => l.StartsWith("object road")).ToArray();
		Assert.Equal(roads[0], roads[1]);
		Assert.NotEqual(roads[1], roads[2]);
		// During play, 80,240 leaves for level selection and 80,190 reloads the level.
		Assert.Equal("load 5 LevelSelection", Play.Went("load 8\ntap 80 240").Last());
		Assert.Equal("load 8 Racing2", Play.Went("load 8\ntap 80 190").Last());
	}

	[Fact]
	public void ACarLeavingTheScreenMakesOneOfItsColour() {
		var output = Play.Run("load 9\nframes 200\nshow");
		// The first red car, made at 0.8 s at the top, left the bottom at -180 long before.
		var reds = output.Where(l => l.StartsWith("object red(Clone)")).Select(Play.Position).ToArray();
		// Some red car is near the top within x 80 to 115, and none is below y 0.
		Assert.Contains(reds, red => red[0] >= 80 && red[0] <= 115 && red[1] >= 200 && red[1] <= 320);
		Assert.DoesNotContain(reds, red => red[1] < 0);
	}

	[Fact]
	public void SoundOffSilencesTheCarsAndTheSpawner() {
		// Turning sound off in Options must carry into the racing level, so every one of its five
		// audio lines shows volume 0.
		var output = Play.Run("load 2\ntap 200 120\nload 6\nframes 70\nshow");
		Assert.All(output.Where(l => l.Contains(" audio ")), l => Assert.Contains("audio volume 0 ", l));
		Assert.Equal(5, output.Count(l => l.Contains(" audio ")));
	}

	[Fact]
	public void Racing4StoresLevelSixOnlyOverFiveOnceWon() {
		// The marker reaches the top after about 486 frames.
		Assert.Equal(new[] { "pref unlockLevel 5", "pref unlockLevel 6" }, Play.Run("load 10\nframes 480\nprefs\nframes 10\nprefs", unlockLevel: 5).Skip(2));
		Assert.Contains("pref unlockLevel 4", Play.Run("load 10\nframes 490\nprefs", unlockLevel: 4));
	}
}
