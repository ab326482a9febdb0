/*
 * Runs the TinShot2 and TinShotClassic scenes in the player and checks the HUD that each bare show
 * prints: score and multiplier labels, GUI buttons with their rectangles, the pause screen and the
 * sound volume. Shows cuts the output at each line naming the scene, so a test reads each screen
 * state by index. SoundIcon and MultiplierStar pull a texture or label id out of one part, so two
 * parts can be compared without knowing the id.
 */
using System.Text.RegularExpressions;
using Xunit;

public class HudTests
{
	/// <summary>What the run printed, cut at each line that names the scene: [1] the start, then one part a show.</summary>
	static string[] Shows(string output, string scene)
	{
		return output.Split("scene: " + scene + "\n");
	}

	static string SoundIcon(string show)
	{
		// Gives an empty string when the part has no SoundBtn line, since an unmatched Regex group
		// has an empty Value.
		return Regex.Match(show, "guitexture: SoundBtn at .* texture (#\\d+)").Groups[1].Value;
	}

	static string MultiplierStar(string show)
	{
		return Regex.Match(show, "gui: label (#\\d+) at").Groups[1].Value;
	}

	[Fact]
	public void OldGuiButtonsReloadPauseMuteAndLeave()
	{
		string[] shows = Shows(PlayerRun.Run("TinShot2", "wait 0.2; hit CanBlue(Clone) CanDestroyTrigger; show; "
			+ "press ReloadBtn; release ReloadBtn; wait 1.5; show; "
			+ "press PauseBtn; release PauseBtn; wait 1; show; show BlackPauseScreen; "
			+ "press SoundBtn; release SoundBtn; wait 0.1; show; press BackToMainMenuBtn; release BackToMainMenuBtn"), "TinShot2");
		// shows[2] is the first bare show, 0.2 s in with one can knocked out: the fade texture is
		// still at alpha 0.93 and the score reads 1.
		Assert.Contains("gui: texture fadeOutTexture at (0, 0, 480, 800) alpha 0.93", shows[2]);
		Assert.Contains("gui: label \"1\" at (180, 13, 120, 60)", shows[2]);
		Assert.Contains("guitexture: PauseBtn at (24, 728, 60, 60)", shows[2]);
		Assert.Contains("guitexture: ReloadBtn at (396, 728, 60, 60)", shows[2]);
		// The slider goes out to the right edge over 4 s, then back.
		Assert.Contains("gui: label sliderTexture at (353.6, 190, 100, 100)", shows[3]);
		Assert.Contains("gui: label sliderTexture at (401.8, 190, 100, 100)", shows[4]);
		// The multiplier label keeps the same id before the reload and during the pause.
		Assert.Equal(MultiplierStar(shows[2]), MultiplierStar(shows[4]));
		// The sound button is drawn only while paused, and the reload button only while not.
		Assert.DoesNotContain("guitexture: SoundBtn", shows[2]);
		// After ReloadBtn the score is back to 0 and three blue cans are in place again.
		Assert.Contains("gui: label \"0\"", shows[3]);
		Assert.Equal(3, Regex.Matches(shows[3], "object: CanBlue").Count);
		Assert.DoesNotContain("guitexture: ReloadBtn", shows[4]);
		Assert.Contains("guitexture: BackToMainMenuBtn at (24, 468.57, 60, 60)", shows[4]);
		Assert.Contains("renderer: enabled color RGBA(0, 0, 0, 0.6)", shows[4]);
		Assert.Contains("volume: 1", shows[4]);
		Assert.Contains("volume: 0", shows[5]);
		// Muting swaps the sound button's texture, and the volume drops from 1 to 0.
		Assert.NotEqual(SoundIcon(shows[4]), SoundIcon(shows[5]));
		// shows[5] runs to the end of the output, so it also holds the load of the main menu.
		Assert.Contains("scene: MainMenu", shows[5]);
	}

	[Fact]
	public void NguiButtonsPauseReloadMuteAndLeave()
	{
		string output = PlayerRun.Run("TinShot2", "wait 0.2; show SoundOffIcon; "
			+ "click PauseButton; press Ball; wait 0.2; release 240 500; show Ball; "
			+ "click PauseButton; hit CanBlue(Clone) CanDestroyTrigger; click ReloadButton; wait 1.5; show; "
			+ "click SoundButton; show; click SoundButton; click BackButton; wait 0.5; show; wait 0.2", prefs: "SoundOn=0\n");
		string[] shows = Shows(output, "TinShot2");
		// SoundOn=0 starts the game muted, and the throw is made while paused, so the ball shows
		// no velocity.
		Assert.Contains("object: SoundOffIcon active", shows[1]);
		Assert.Contains("velocity: (0, 0, 0)", shows[1]);
		Assert.Contains("label: ScoreLabel: 0", shows[2]);
		Assert.Equal(3, Regex.Matches(shows[2], "object: CanBlue").Count);
		Assert.Contains("volume: 0", shows[2]);
		Assert.Contains("volume: 1", shows[3]);
		Assert.Contains("pref: SoundOn = 1", shows[3]);
		// Across the whole run exactly one click plays btnSound.
		Assert.Single(Regex.Matches(output, "sound: btnSound"));
		// The second SoundButton click writes SoundOn = 0 again before BackButton leaves for the
		// main menu.
		Assert.Contains("pref: SoundOn = 0", shows[4]);
		Assert.Contains("scene: MainMenu", shows[4]);
	}

	[Fact]
	public void ClassicShowsScoreBestAndMultiplierIn3D()
	{
		string output = PlayerRun.Run("TinShotClassic", "wait 0.2; show; press Ball; wait 0.2; release 240 500; "
			+ "hit CanBlue(Clone) CanDestroyTrigger; hit CanBlue(Clone) CanDestroyTrigger; wait 1.5; show; "
			+ PlayerRun.Repeat(6, "hit Ball CanDestroyTrigger") + "; wait 1.5; show", "ru_RU.UTF-8", "BestScoreClassic=7\n");
		string[] shows = Shows(output, "TinShotClassic");
		Assert.Contains("log: numberOfLevels = 13", shows[1]);
		// Under ru_RU the wall texts are Russian; the six lost balls end the game, save the score
		// of 2 and load the classic game-over menu.
		Assert.Equal(2, Regex.Matches(shows[2], "object: CanBlue").Count);
		Assert.Contains("text: PointsText: Счет", shows[2]);
		Assert.Contains("text: BestScoreOnWall: Рекорд: 7", shows[2]);
		Assert.Contains("text: PointsNumText: 2", shows[3]);
		Assert.Contains("text: Multiplier3D(Clone): 2", shows[3]);
		Assert.Contains("pref: CurrentScoreClassic = 2", output);
		Assert.Contains("scene: GameOverMenuClassic", output);
		// Under the default English locale the same best reads in English, and with no saved best
		// the wall is inactive.
		Assert.Contains("text: BestScoreOnWall: Best: 7", PlayerRun.Run("TinShotClassic", "wait 0.1; show", prefs: "BestScoreClassic=7\n"));
		Assert.Contains("object: BestScoreOnWall inactive", PlayerRun.Run("TinShotClassic", "wait 0.1; show BestScoreOnWall"));
	}
}
