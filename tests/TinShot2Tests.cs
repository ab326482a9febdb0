/*
 * Plays the TinShot2 scene through PlayerRun and checks level order and wrapping, unlocked levels,
 * throw speeds, reactions to hits, the score multiplier and the end of a game. Open lets the
 * opening fade finish first, ClearLevel knocks eleven cans into the catcher and waits for the next
 * level, and Throw holds the ball for 0.2 s before releasing it. Velocity reads the first printed
 * velocity from a part of the output, so throws can be compared as numbers.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

public class TinShot2Tests
{
	/// <summary>Lets the opening fade end, so a cleared level waits for the next fade.</summary>
	const string Open = "wait 1";
	/// <summary>Knocks every can of a level into the catcher and waits for the next level.</summary>
	static readonly string ClearLevel = PlayerRun.Repeat(11, "hit Can CanDestroyTrigger") + "\nwait 0.7";
	const string Throw = "press Ball; wait 0.2; release 240 500";

	static float[] Velocity(string output)
	{
		// Invariant culture parses the decimal point the same way whatever the machine's locale; a
		// part with no velocity fails with that part as the message.
		Match m = Regex.Match(output, @"velocity: \(([-\d.]+), ([-\d.]+), ([-\d.]+)\)");
		Assert.True(m.Success, output);
		return new[] { 1, 2, 3 }.Select(i => float.Parse(m.Groups[i].Value, CultureInfo.InvariantCulture)).ToArray();
	}

	[Fact]
	public void LevelsFollowEachOtherAndWrapAfterTheLast()
	{
		string output = PlayerRun.Run("TinShot2", Open + "; show; " + ClearLevel + "\nshow\n" + PlayerRun.Repeat(24, "hit Ball CanBlue\n" + ClearLevel) + "\nshow");
		// Splitting on the scene line together with the label after it gives one part per bare
		// show after the opening part, four in all for three shows.
		string[] shows = output.Split("scene: TinShot2\nlabel:");
		Assert.Equal(4, shows.Length);
		// After the opening fade level 1 has three blue cans and a green ball; level 2 has four
		// blue cans.
		Assert.Equal(3, PlayerRun.Count(shows[1], "object: CanBlue(Clone)"));
		Assert.Contains("object: BallGreen(Clone)", shows[1]);
		Assert.Equal(4, PlayerRun.Count(shows[2], "object: CanBlue(Clone)"));
		// While levels are cleared, the player logs a destroyed WoodBox2 tool and a red can that
		// is not kinematic.
		Assert.Contains("log: Tool WoodBox2(Clone) destroyed", output);
		Assert.Contains("log: RedCan is not kinematic", output);
		// After 25 cleared levels the layout is back to three blue cans, without Mayatnik.
		Assert.Equal(3, PlayerRun.Count(shows[3], "object: CanBlue(Clone)"));
		Assert.DoesNotContain("Mayatnik", shows[3]);
	}

	[Fact]
	public void UnlockedLevelsFollowLevelTwentyFive()
	{
		// With UnlockNewLevels1=1 the game has 35 levels, and the level after 25 clears has Plane1
		// and four green cans.
		string output = PlayerRun.Run("TinShot2", Open + "\n" + PlayerRun.Repeat(25, ClearLevel) + "\nshow", prefs: "UnlockNewLevels1=1\n");
		Assert.Contains("log: numberOfLevels = 35", output);
		Assert.Contains("object: Plane1(Clone)", output);
		Assert.Equal(4, PlayerRun.Count(output, "object: CanGreen(Clone)"));
	}

	[Fact]
	public void HoldTimeChoosesTheArcOrTheStraightThrow()
	{
		string output = PlayerRun.Run("TinShot2", Open + "; press Ball; wait 0.2; release 400 500; show Ball; press Ball; wait 0.5; release 240 500; show Ball; press CanBlue(Clone); release 240 300; show Ball; press BackWall; release 240 300; show Ball");
		string[] shows = output.Split("object: Ball");
		float[] arc = Velocity(shows[1]), straight = Velocity(shows[2]);
		// A 0.2 s hold gives an arc: all velocity components are positive and the speed is between
		// 10 and 60.
		Assert.True(arc[0] > 0 && arc[1] > 0 && arc[2] > 0);
		float speed = (float)Math.Sqrt(arc[0] * arc[0] + arc[1] * arc[1] + arc[2] * arc[2]);
		Assert.InRange(speed, 10, 60);
		// A 0.5 s hold gives a straight throw at speed 90; the precision argument rounds both
		// values to one decimal before comparing.
		Assert.Equal(90, Math.Sqrt(straight[0] * straight[0] + straight[1] * straight[1] + straight[2] * straight[2]), 1);
		// Pressing a can or the back wall instead of the ball gives the same straight velocity,
		// compared component by component.
		Assert.Equal(straight, Velocity(shows[3]));
		Assert.Equal(straight, Velocity(shows[4]));
		// A hold of 0.55 s of game time is an arc too.
		float[] between = Velocity(PlayerRun.Run("TinShot2", Open + "; press Ball; wait 0.32; release 240 500; show Ball"));
		Assert.InRange(Math.Sqrt(between[0] * between[0] + between[1] * between[1] + between[2] * between[2]), 10, 60);
	}

	[Fact]
	public void BallsCansAndSignsReactToHits()
	{
		string output = PlayerRun.Run("TinShot2", Open + "; hit Ball CanBlue(Clone); show; hit Ball SignArrow; show SignArrow; wait 1; show SignArrow\n"
			+ PlayerRun.Repeat(3, ClearLevel) + "\nhit Ball CanGreen(Clone); show\n" + ClearLevel
			+ "\nhit Ball CanRed(Clone); show explodedRedCan; show redCan; show \"Main Camera\"; show; wait 0.7; show \"Main Camera\"");
		string[] parts = output.Split("object: SignArrow");
		// A hit on a blue can plays one of three hit sounds and makes smoke.
		Assert.Matches("sound: hitCanSound[123]", parts[0]);
		Assert.Contains("object: Smoke(Clone)", parts[0]);
		// The hit sign is active and drifting at 0.25 along z, and one second later it is inactive
		// at the same position.
		Assert.Contains("active\nposition: (0.06, -1.58, 63.45)\nscale: (1, 1, 1)\nvelocity: (0, 0, 0.25)", parts[1]);
		Assert.StartsWith(" inactive\nposition: (0.06, -1.58, 63.45)", parts[2]);
		// The first explosion after the sign is the green can's and the second the red can's; each
		// slice runs from its explosion on.
		int greenAt = parts[2].IndexOf("sound: explSound"), redAt = parts[2].IndexOf("sound: explSound", greenAt + 1);
		Assert.True(greenAt > 0 && redAt > 0);
		string green = parts[2].Substring(greenAt, redAt - greenAt), red = parts[2].Substring(redAt);
		// An explosion pushes the blue can at x 0 but leaves the one at x 3 at rest.
		Assert.Contains("object: CanBlue(Clone) at (0, 2.54, 65) velocity (0.", green);
		Assert.Contains("object: CanBlue(Clone) at (3, 2.54, 65) velocity (0, 0, 0)", green);
		Assert.Contains("sound: sparksSound", parts[2]);
		// The red can swaps to its exploded model with an explosion and sparks, and 0.7 s later
		// the camera animator is off with the camera at (0, 4.34, 0).
		Assert.Contains("object: explodedRedCan active\nposition: (-3.5, 6.12, 65)\nscale: (1, 1, 1)\nrenderer: enabled", red);
		Assert.Contains("object: redCan active\nposition: (-3.5, 6.12, 65)\nscale: (1, 1, 1)\nrenderer: disabled", red);
		Assert.Contains("object: Explosion(Clone)", red);
		Assert.Contains("object: Sparks(Clone)", red);
		Assert.Contains("object: CanBlue(Clone) at (0, 2.54, 65) velocity (0.", red);
		Assert.Contains("object: CanBlue(Clone) at (3, 2.54, 65) velocity (0, 0, 0)", red);
		string[] camera = red.Split("object: Main Camera");
		Assert.Contains("animator: enabled", camera[1]);
		Assert.Contains("position: (0, 4.34, 0)", camera[2]);
		Assert.Contains("animator: disabled", camera[2]);
	}

	[Fact]
	public void OneThrowLevelsRaiseTheMultiplierAndTwoThrowsResetIt()
	{
		string output = PlayerRun.Run("TinShot2", Open + "; " + Throw + "\n" + ClearLevel + "\nshow; wait 0.3; show; " + Throw + "\n" + ClearLevel + "\nshow; "
			+ Throw + "; " + Throw + "\n" + ClearLevel + "\nwait 1.5; show\n" + PlayerRun.Repeat(5, Throw + "\n" + ClearLevel) + "\nshow");
		string[] shows = output.Split("scene: TinShot2\nlabel:");
		Assert.Contains("sound: applauseSound", shows[0]);
		// One throw on a level gives a score of 3 and multiplier 2.
		Assert.Contains(" ScoreLabel: 3\nlabel: MultiplierValue: 2", shows[1]);
		Assert.Contains("gui: label \"3\"", shows[1]);
		Assert.Contains("gui: label \"x2\"", shows[1]);
		float plate1 = float.Parse(Regex.Match(shows[1], "gui: label \"\" at \\(([-\\d.]+)").Groups[1].Value, CultureInfo.InvariantCulture);
		float plate2 = float.Parse(Regex.Match(shows[2], "gui: label \"\" at \\(([-\\d.]+)").Groups[1].Value, CultureInfo.InvariantCulture);
		// The multiplier plate's x grows between the first show and the one 0.3 s later.
		Assert.True(plate2 > plate1);
		// A second one-throw level brings the score to 11 and the multiplier to 3.
		Assert.Contains(" ScoreLabel: 11\nlabel: MultiplierValue: 3", shows[3]);
		// After a level of two throws the score is 29, no multiplier label follows, and the plate
		// is at x -175.69.
		Assert.Contains(" ScoreLabel: 29\ngui", shows[4]);
		Assert.Contains("gui: label \"\" at (-175.69,", shows[4]);
		Assert.Contains("label: MultiplierValue: 5", shows[5]);
		// Five more one-throw levels reach multiplier 5 and never show x6.
		Assert.DoesNotContain("x6", output);
	}

	[Fact]
	public void LosingTheLastBallEndsTheGame()
	{
		string output = PlayerRun.Run("TinShot2", Open + "; hit CanBlue(Clone) CanDestroyTrigger\n" + PlayerRun.Repeat(4, "hit Ball CanDestroyTrigger; wait 0.1")
			+ "\nshow; hit Ball CanDestroyTrigger; wait 0.5; show Spotlight2; show RestOfBalls; show GameOverScreen; show; wait 1.5");
		string[] parts = output.Split("log: LAST BALL INST!!!");
		// The last-ball message is logged exactly once, and everything after it covers the game's
		// end.
		Assert.Equal(2, parts.Length);
		Assert.Contains("object: BallLast(Clone)", parts[1]);
		// The spotlight dims to dark blue, the ball counter hides, the score of 1 from the knocked
		// can is saved and the game-over menu loads.
		Assert.Contains("light: color RGBA(0, 0, 0.8, 1) intensity 0.13", parts[1]);
		Assert.Contains("object: RestOfBalls inactive", parts[1]);
		Assert.Contains("object: GameOverScreen active", parts[1]);
		Assert.Contains("pref: CurrentScore = 1", parts[1]);
		Assert.Contains("scene: GameOverMenu", parts[1]);
	}

	[Fact]
	public void GameOverWaitsForMovingCans()
	{
		string output = PlayerRun.Run("TinShot2", Open + "\n" + PlayerRun.Repeat(4, ClearLevel) + "\n" + PlayerRun.Repeat(8, "hit Ball CanDestroyTrigger; wait 0.1")
			+ "\nhit Ball CanRed(Clone); hit Ball CanDestroyTrigger; wait 1; show Spotlight2; rest; wait 0.2; show Spotlight2; wait 1.5");
		string[] parts = output.Split("object: Spotlight2");
		Assert.Contains("log: LAST BALL INST!!!", parts[0]);
		// While the cans move, the spotlight stays bright and the game-over menu waits; after the
		// host reports rest, the light dims and the menu loads.
		Assert.Contains("light: color RGBA(0.82, 0.82, 0.9, 1) intensity 4.39", parts[1]);
		Assert.DoesNotContain("scene: GameOverMenu", parts[1]);
		Assert.Contains("light: color RGBA(0, 0, 0.8, 1) intensity 0.13", parts[2]);
		Assert.Contains("scene: GameOverMenu", parts[2]);
	}

	[Fact]
	public void GameOverButtonsPlayAgainOrLeave()
	{
		// Knocks one can out and loses five balls, then waits for the game-over buttons.
		const string Lose = "hit CanBlue(Clone) CanDestroyTrigger; hit Ball CanDestroyTrigger; wait 0.1; hit Ball CanDestroyTrigger; wait 0.1; hit Ball CanDestroyTrigger; wait 0.1; hit Ball CanDestroyTrigger; wait 0.1; hit Ball CanDestroyTrigger; wait 0.8";
		string again = PlayerRun.Run("TinShot2", Open + "; " + Lose + "; press PlayAgainBtn; release PlayAgainBtn; wait 3; show; hit CanBlue(Clone) CanDestroyTrigger; show");
		Assert.Contains("sound: onButtonSound", again);
		Assert.DoesNotContain("scene: GameOverMenu", again);
		string[] shows = again.Split("scene: TinShot2\nlabel:");
		// Play again starts a new game in the same scene: score 0, three blue cans and a brown
		// ball, and knocking a can scores 1.
		Assert.Contains("gui: label \"0\"", shows[1]);
		Assert.Equal(3, PlayerRun.Count(shows[1], "object: CanBlue(Clone)"));
		Assert.Contains("object: BallBrown(Clone)", shows[1]);
		Assert.Contains(" ScoreLabel: 1", shows[2]);
		// The main menu button plays the button sound and loads the main menu.
		string leave = PlayerRun.Run("TinShot2", Open + "; " + Lose + "; press GoToMainMenuBtn; release GoToMainMenuBtn");
		Assert.Contains("sound: onButtonSound", leave);
		Assert.Contains("scene: MainMenu", leave);
	}
}
