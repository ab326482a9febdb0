/*
 * Drives the MainMenu and game-over scenes through PlayerRun and checks the printed labels in
 * three locales, the sounds, the saved prefs and which scene each button or key loads. InOrder
 * checks the sequence of events where a plain Contains would pass in any order.
 */
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

public class MenuTests
{
	/// <summary>The texts appear in this order.</summary>
	static void InOrder(string output, params string[] texts)
	{
		// Each search starts at the index where the previous text was found, not after it, so the
		// same text given twice passes on a single occurrence; a missing text fails with that text
		// as the message.
		int at = 0;
		foreach (string text in texts)
		{
			at = output.IndexOf(text, at);
			Assert.True(at >= 0, text);
		}
	}

	[Fact]
	public void MainMenuShowsScoresPagesAndPushesTheBall()
	{
		string output = PlayerRun.Run("MainMenu", "wait 0.1; show; click ScoresButton; wait 0.1; show; click CloseScoresButton; wait 0.1; show TinShot2ScoreLabel; "
			+ "click RecommendButton; click MorePlayButton; click MorePlayButton2; click MyGamesButton; wait 1; show MenuPanel; show MyGamesPanel; "
			+ "hit Ball ShootTrigger; show Ball; show DebugLabel; click PlayTinShot2Button; wait 2.5",
			prefs: "BestScore=12\nBestScoreClassic=5\nBestScoreBoardCrush=30\n");
		// The English labels come from the en_US locale that PlayerRun sets by default.
		Assert.Contains("label: ScoresButtonLabel: SCORES", output);
		Assert.Contains("label: LikeUsLabel: Dear friend!", output);
		Assert.Contains("label: BannerLabel: Get 10 new amazing levels!", output);
		Assert.Contains("label: UnlockButtonLabel: UNLOCK!", output);
		Assert.Contains("timescale: 0.7", output);
		// The three best scores come straight from the prefs given to the run.
		Assert.Contains("label: TinShot2ScoreLabel: 12\nlabel: TinShotMiniScoreLabel: 5\nlabel: CrushBoardScoreLabel: 30", output);
		// After the scores panel is closed its score label is inactive.
		Assert.Contains("object: TinShot2ScoreLabel inactive", output);
		// Distinct counts each store link once, so the link buttons must open three different
		// links, however often any of them is opened.
		Assert.Equal(3, Regex.Matches(output, @"open: https://play\.google\.com/store/apps/details\?id=\S+").Select(m => m.Value).Distinct().Count());
		// A tap slides the menu panel off to x -600 and the games panel to x 600.
		Assert.Contains("sound: tapSound\nobject: MenuPanel active\nposition: (-600, 0, 0)", output);
		Assert.Contains("object: MyGamesPanel active\nposition: (600, 0, 0)", output);
		Assert.Contains("object: BallGreen(Clone) active\nposition: (0, 2, 8)\nscale: (1, 1, 1)\nvelocity: (-0.24, 0.11, 9)", output);
		Assert.Contains("label: Touched!!!", output);
		// The play button loads TinShot2, which logs its level count first.
		Assert.Contains("scene: TinShot2\nlog: numberOfLevels = 35", output);
		// Separate runs under ru_RU and uk_UA check the menu labels in each language.
		Assert.Contains("label: ScoresButtonLabel: РЕЗУЛЬТАТЫ\nlabel: RecommendButtonLabel: Рекомендовать\nlabel: LikeUsLabel: Дорогой друг!", PlayerRun.Run("MainMenu", "wait 0.1; show", "ru_RU.UTF-8"));
		Assert.Contains("label: ScoresButtonLabel: РЕЗУЛЬТАТИ\nlabel: RecommendButtonLabel: Рекомендувати\nlabel: LikeUsLabel: Любий друже!", PlayerRun.Run("MainMenu", "wait 0.1; show", "uk_UA.UTF-8"));
	}

	[Fact]
	public void ModeButtonsCloseThePanelsAndLoadTheirMode()
	{
		// Each pair is a button name and the scene that button must load.
		foreach (string[] mode in new[] { new[] { "PlayTinShot2Button", "TinShot2" }, new[] { "PlayTinShotMiniButton", "TinShotClassic" }, new[] { "BoardCrushButton", "TargetsCrusher" } })
		{
			string output = PlayerRun.Run("MainMenu", "wait 0.1; click " + mode[0] + "; wait 2; show MenuPanel; show MyGamesPanel; wait 0.2");
			// A click plays the tap sound and then the button sound.
			Assert.Contains("sound: tapSound\nsound: btnSound", output);
			Assert.Contains("object: MenuPanel active\nposition: (-600, 0, 0)", output);
			Assert.Contains("object: MyGamesPanel active\nposition: (600, 0, 0)", output);
			// The panels are already off to the sides when their state is printed, before the new
			// scene loads.
			InOrder(output, "object: MyGamesPanel", "scene: " + mode[1]);
		}
	}

	[Fact]
	public void EscapeQuitsTheMainMenuAndLeavesOtherScenes()
	{
		// Escape in the main menu must leave quit as the last line printed.
		Assert.EndsWith("quit\n", PlayerRun.Run("MainMenu", "wait 0.1; key Escape; wait 1"));
		string output = PlayerRun.Run("GameOverMenu", "wait 0.1; key Escape; wait 0.35; show; wait 0.1; click QuitButton; wait 1");
		// In the game-over menu the show 0.35 s after Escape prints a time scale of 1.7 before the
		// main menu loads, and QuitButton there quits.
		InOrder(output, "timescale: 1.7", "scene: MainMenu", "quit");
	}

	[Fact]
	public void GameOverCountsTheScoreAndStampsANewBest()
	{
		string output = PlayerRun.Run("GameOverMenu", "wait 0.1; show; wait 0.5; show ScoreCountLabel; wait 1; show; click PlayAgainButton; wait 0.8; show; wait 0.2",
			"ru_RU.UTF-8", "CurrentScore=7\nBestScore=3\n");
		// The count starts from 0 with the old best of 3 shown and the caption in Russian.
		Assert.Contains("label: ScoreCountLabel: 0\nlabel: BestScoreCaption: Лучший результат:\nlabel: BestScoreLabel: 3", output);
		// CurrentScore 7 beats BestScore 3, so the new best 7 is saved before any sound plays.
		Assert.Contains("pref: BestScore = 7\npref: CurrentScore = 7", output.Substring(0, output.IndexOf("sound:")));
		// One tick per point: 7 ticks for a score of 7.
		Assert.Equal(7, PlayerRun.Count(output, "sound: ticScoreSound\n"));
		// A step every 0.2 s: 0.6 s after the start the count stands at 3.
		Assert.Contains("object: ScoreCountLabel active\nposition: (0, 0, 0)\nscale: (1, 1, 1)\nlabel: 3\n", output);
		// The applause is timed from the scene's start, so it comes during the count.
		InOrder(output, "sound: ticScoreSound", "sound: applauseSound", "sound: stampSound", "sound: bestScoreChangeSound", "sound: sparksInBestScore");
		Assert.Contains("label: ScoreCountLabel: 7\nlabel: BestScoreCaption: Лучший результат:\nlabel: BestScoreLabel: 7", output);
		Assert.Contains("label: PlayAgainLabel: ИГРАТЬ ЕЩЕ РАЗ", output);
		// A new best places a stamp clone at (59, -175, 0) with smoke.
		Assert.Contains("object: NewRecordStamp(Clone) at (59, -175, 0)\nobject: StampSmoke(Clone)", output);
		// fooSound is not played when the score beats the best.
		Assert.DoesNotContain("fooSound", output);
		InOrder(output, "sound: tapSound", "timescale: 1.7", "scene: TinShot2");

		// Classic under uk_UA: a score of 2 does not beat the best of 5, so two ticks, fooSound
		// instead of applause and the best saved unchanged.
		output = PlayerRun.Run("GameOverMenuClassic", "wait 1; show; click MainMenuButton; wait 1", "uk_UA.UTF-8", "CurrentScoreClassic=2\nBestScoreClassic=5\n");
		Assert.Equal(2, PlayerRun.Count(output, "sound: ticScoreSound\n"));
		InOrder(output, "sound: ticScoreSound", "sound: fooSound");
		Assert.DoesNotContain("applauseSound", output);
		Assert.Contains("label: BestScoreLabel: 5", output);
		Assert.Contains("label: MainMenuLabel: ГОЛОВНЕ МЕНЮ", output);
		Assert.Contains("pref: BestScoreClassic = 5", output);
		Assert.Contains("scene: MainMenu", output);

		// With no saved best TargetsCrusher's game over shows 0 first, saves 12 before any sound,
		// counts up to 12 over the 3 s wait, stamps a new record and reloads the game.
		output = PlayerRun.Run("TargetsCrusherGameOver", "wait 0.1; show; wait 3; show; click PlayAgainButton; wait 1.6", prefs: "CurScoreBoardCrush=12\n");
		Assert.Contains("label: BestScoreLabel: 0", output);
		Assert.Contains("pref: BestScoreBoardCrush = 12", output.Substring(0, output.IndexOf("sound:")));
		Assert.Contains("label: ScoreCountLabel: 12\nlabel: BestScoreCaption: Best Score:\nlabel: BestScoreLabel: 12", output);
		Assert.Contains("object: NewRecordStamp(Clone)", output);
		Assert.Contains("scene: TargetsCrusher", output);
	}
}
