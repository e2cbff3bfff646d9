/*
 * Checks the menu scenes (Splash, MainMenu, Options, Instruction, About, LevelSelection) by the
 * scene changes, quits and opened links that scripted taps and keys cause. Play.Went returns those
 * lines, starting with the opening Splash load; index 2 is the first change after a script's own
 * load line.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests {
	[Fact]
	public void SplashTakesATapOnlyOnceTheStoryboardShows() {
		// With one frame more of waiting, the second tap opens MainMenu instead of being ignored.
		Assert.Equal(new[] { "load 0 Splash" }, Play.Went("tap 240 160\nframes 57\ntap 240 160"));
		Assert.Equal(new[] { "load 0 Splash", "load 1 MainMenu" }, Play.Went("tap 240 160\nframes 58\ntap 240 160"));
	}

	[Fact]
	public void MainMenuPlaysOpensOptionsAndQuits() {
		Assert.Equal("load 5 LevelSelection", Play.Went("load 1\ntap 150 240")[2]);
		Assert.Equal("load 2 Options", Play.Went("load 1\ntap 150 290")[2]);
		// Escape quits, and once the engine is quitting Game.Run stops reading, so the later "load
		// 2" yields no line.
		Assert.Equal(new[] { "load 0 Splash", "load 1 MainMenu", "quit" }, Play.Went("load 1\nkey Escape\nload 2"));
	}

	[Fact]
	public void OptionsFlipsTheSoundAndLeads() {
		var output = Play.Run("load 2\ntap 200 120\nframes 1\nshow");
		Assert.True(OptionScreen.soundoff_bool);
		Assert.Contains("button sound_off 154,104,154,38", output);
		// Two taps on the sound button leave the static flag false again.
		Play.Run("load 2\ntap 200 120\ntap 200 120");
		Assert.False(OptionScreen.soundoff_bool);
		Assert.Equal("load 4 Instruction", Play.Went("load 2\ntap 200 170")[2]);
		Assert.Equal("load 3 About", Play.Went("load 2\ntap 200 215")[2]);
		Assert.Equal("load 1 MainMenu", Play.Went("load 2\ntap 30 30")[2]);
		Assert.Equal("load 1 MainMenu", Play.Went("load 2\nkey Home")[2]);
	}

	[Fact]
	public void InstructionGoesBackToTheMainMenu() {
		Assert.Equal("load 1 MainMenu", Play.Went("load 4\ntap 30 30")[2]);
		Assert.Equal("load 1 MainMenu", Play.Went("load 4\nkey Escape")[2]);
		Assert.Equal("load 1 MainMenu", Play.Went("load 4\nkey Home")[2]);
	}

	[Fact]
	public void AboutScrollsToTheFeedbackLink() {
		const string link = "open http://www.channel.example/comedy/feedback.php";
		Assert.DoesNotContain(link, Play.Went("load 3\ntap 200 130"));
		// Each drag moves the touch from y 250 to 110 in 10 steps. Before three of them the link
		// is not under 200,130.
		var scrolled = "load 3\ndrag 200 250 110 10\ndrag 200 250 110 10\ndrag 200 250 110 10\n";
		Assert.Equal(link, Play.Went(scrolled + "tap 200 130")[2]);
		Assert.Equal("load 1 MainMenu", Play.Went(scrolled + "tap 30 30")[2]);
		Assert.Equal("quit", Play.Went("load 3\nkey Escape")[2]);
	}

	[Fact]
	public void LevelSelectionOpensOnlyUnlockedLevels() {
		// With no stored unlock, the taps on the other three levels give no load; only 190,130
		// opens Racing1 after the second visit.
		var locked = Play.Run("load 5\nframes 1\nshow\ntap 280 130\ntap 190 200\ntap 280 200\nprefs\nload 5\ntap 190 130");
		Assert.Contains("button Fontstyle1 254,106,57,62", locked);
		Assert.Equal(new[] { "load 0 Splash", "load 5 LevelSelection", "load 5 LevelSelection", "load 6 Racing1" }, locked.Where(l => l.StartsWith("load")));
		string[] levels = { "190 130", "280 130", "190 200", "280 200" };
		for (int n = 0; n < 4; n++)
			Assert.Equal("load " + new[] { 6, 8, 9, 10 }[n] + " Racing" + (n + 1), Play.Went("load 5\ntap " + levels[n], unlockLevel: 4)[2]);
		Assert.Equal("load 1 MainMenu", Play.Went("load 5\ntap 30 30")[2]);
		Assert.Equal("load 1 MainMenu", Play.Went("load 5\nkey Escape")[2]);
	}
}
