/*
 * Plays the TargetsCrusher scene through PlayerRun and checks the printed state: the countdown
 * from 60 under a time scale of 2.4, target spawns, throws, ring scores and combos, the catchers
 * and the time-adding can, and pause, reload and back. Shows slices the output at the scene's own
 * line, so each element is one bare show. ThrowThroughRing strings the commands for one scored
 * throw that ends on the floor, which the combo test repeats.
 */
using Xunit;

public class TargetsCrusherTests
{
	/// <summary>A throw of the ball that then passes a ring and lands on the floor catcher.</summary>
	const string ThrowThroughRing = "press Ball; release 240 600; hit Ball(Clone)#1 2pointsTrigger; hit Ball(Clone)#1 FloorCatcher";

	/// <summary>What each show printed: element k is the k-th show, 0 the lines before the first.</summary>
	static string[] Shows(string output)
	{
		string[] parts = output.Split("scene: TargetsCrusher\n");
		// parts[0] is what precedes the scene's load line, so dropping it makes the start element
		// 0.
		return parts[1..];
	}

	[Fact]
	public void RoundCountsDownSpawnsTargetsAndSavesTheScoreAtZero()
	{
		string output = PlayerRun.Run("TargetsCrusher", "wait 0.1; show; show Target(Clone); hit Ball 3pointsTrigger; wait 1; show; wait 59; show; press Ball; release 240 600; show; wait 1.2");
		string[] shows = Shows(output);
		// shows[1] is 0.1 s in: full time, the round's time scale, one waiting ball and the first
		// target.
		Assert.Contains("text: TimeText: 00:60", shows[1]);
		Assert.Contains("timescale: 2.4", shows[1]);
		Assert.Equal(1, PlayerRun.Count(shows[1], "object: Ball(Clone) at"));
		Assert.Equal(1, PlayerRun.Count(shows[1], "object: Target(Clone) at"));
		// The target's animator gets one of the controllers control00 to control12.
		Assert.Matches(@"animator: enabled controller control(0\d|1[0-2])\n", shows[1]);
		// The 3-point ring hit before the wait does not end the round; one second later the timer
		// reads 59.
		Assert.Contains("text: TimeText: 00:59", shows[2]);
		Assert.DoesNotContain("time is up", shows[2]);
		// After 59 more seconds the timer reads 00:0, time is up and the score of 3 is saved.
		Assert.Contains("text: TimeText: 00:0\n", shows[3]);
		Assert.Contains("text: TimeIsUpText: time is up", shows[3]);
		Assert.Contains("pref: CurScoreBoardCrush = 3", shows[3]);
		// One at once, then one every 3.5 to 6.5 s over 60 x 2.4 = 144 s: 1 + 144 / 6.5 to 1 + 144 / 3.5.
		Assert.InRange(PlayerRun.Count(shows[3], "object: Target(Clone) at"), 23, 42);
		// Once time is up a throw brings no new ball, and the game-over scene loads within the
		// last 1.2 s wait.
		Assert.Equal(1, PlayerRun.Count(shows[4], "object: Ball(Clone) at"));
		Assert.Contains("scene: TargetsCrusherGameOver", shows[4]);
	}

	[Fact]
	public void PressOnTheBallThrowsItAtTheReleasePointAndANewBallComes()
	{
		string output = PlayerRun.Run("TargetsCrusher", "wait 0.1; press Board; release 240 600; show; press Ball; release 240 600; show");
		string[] shows = Shows(output);
		// Pressing the board instead of the ball throws nothing, so only one ball exists.
		Assert.Equal(1, PlayerRun.Count(shows[1], "object: Ball(Clone) at"));
		Assert.Contains("velocity (0.3, 0, 0)", shows[1]);
		// Toward (0, 23.11, 65), 65 ahead of the camera, raised by 1.4, at 90.
		Assert.Contains("object: Ball(Clone) at (-3.93, 1.38, 15.53) velocity (6.46, 38.02, 81.32)", shows[2]);
		// After a throw the thrown ball and a fresh one are both listed.
		Assert.Equal(2, PlayerRun.Count(shows[2], "object: Ball(Clone) at"));
	}

	[Fact]
	public void RingsScoreOnceAndTheTopRingsBreakTheTarget()
	{
		string output = PlayerRun.Run("TargetsCrusher", "wait 0.1; hit Ball Target(Clone); hit Ball 2pointsTrigger; hit Ball 3pointsTrigger; show; wait 3; show; hit Ball 10pointsTrigger; show; show Piece1; wait 1; show");
		string[] shows = Shows(output);
		// shows[0] holds the events before the first show: the target hit sound and an error that
		// no 3pointsTrigger exists to be hit.
		Assert.Contains("sound: boardHitSound", shows[0]);
		Assert.Contains("error: no object 3pointsTrigger", shows[0]);
		// The ring hit leaves the target moving at 3.95 along z, with smoke and a +2 popup.
		Assert.Contains("object: Target(Clone) at (0, 8, 85) velocity (0, 0, 3.95)", shows[1]);
		Assert.Contains("object: Smoke(Clone)", shows[1]);
		Assert.Contains("object: +2(Clone)", shows[1]);
		// The 10-point ring breaks a target, so the next show lists one target fewer, and its
		// Piece1 is active and moving.
		Assert.Equal(PlayerRun.Count(shows[2], "object: Target(Clone) at") - 1, PlayerRun.Count(shows[3], "object: Target(Clone) at"));
		Assert.Contains("object: +10(Clone)", shows[3]);
		Assert.Contains("object: Piece1 active", shows[3]);
		Assert.Contains("velocity: (-0.16, 0.27, 0)", shows[3]);
		// Score 12: 2 from the first ring plus 10 from the top ring.
		Assert.Contains("text: ScoreText: 12", shows[4]);
	}

	[Fact]
	public void CombosPayBonusesUpToSixAndAMissResetsThem()
	{
		string output = PlayerRun.Run("TargetsCrusher", "wait 18.1; " + PlayerRun.Repeat(2, ThrowThroughRing)
			+ "\nshow WhiteScreen; show \"Main Camera\"; show; wait 1; show \"Main Camera\"\n" + PlayerRun.Repeat(5, ThrowThroughRing)
			+ "\nshow WhiteScreen; wait 1.1; show; press Ball; release 240 600; hit Ball(Clone)#1 FloorCatcher; show");
		string[] shows = Shows(output);
		string[] flashes = output.Split("object: WhiteScreen");
		// The first printed WhiteScreen is at alpha 0.92, the one after the next five throws at
		// 0.52.
		Assert.Contains("widget: color RGBA(1, 1, 1, 0.92)", flashes[1]);
		Assert.Contains("widget: color RGBA(1, 1, 1, 0.52)", flashes[2]);
		Assert.Matches(@"animator: enabled\n(.|\n)*animator: disabled\n", output);
		// Two scored throws in a row give multiplier 1, a Combo1 popup and a +1 bonus at (8.37,
		// 8.94, 88).
		Assert.Contains("text: MultiplierText: 1", shows[1]);
		Assert.Contains("object: Combo1(Clone)", shows[1]);
		Assert.Contains("object: +1(Clone) at (8.37, 8.94, 88)", shows[1]);
		// Seven rings of 2, and bonuses of 1 to 5 for combos 2 to 6.
		Assert.Contains("text: ScoreText: 29", shows[2]);
		Assert.Contains("text: MultiplierText: 5", shows[2]);
		// The combo count stops at 6.
		Assert.Contains("log: Combo: 6", output);
		Assert.DoesNotContain("log: Combo: 7", output);
		// A throw that reaches the floor without passing a ring ends the combo, so no 3D
		// multiplier is shown.
		Assert.DoesNotContain("Multiplier3DForTargets", shows[3]);
	}

	[Fact]
	public void CatchersRemoveBallsTargetsAndCansAndACanAddsTenSeconds()
	{
		string output = PlayerRun.Run("TargetsCrusher", "wait 0.1; hit Ball Board; show; part Ball Board; hit Target(Clone) FloorCatcher; show; wait 2.5; show; hit Target(Clone) BackCatcher; show; "
			+ "wait 38; show; wait 2; show; hit Ball Can; hit Can FloorCatcher; show; wait 9; show; "
			+ "hit Can BackCatcher; press Ball; release 240 600; hit Ball(Clone)#1 FloorCatcher; hit Ball BackCatcher; show");
		string[] shows = Shows(output);
		// A ball touching the board casts a shadow, and parting from it removes the shadow.
		Assert.Contains("object: BallShadow(Clone) at (-4.06, 0.88, 15.63)", shows[1]);
		Assert.DoesNotContain("BallShadow", shows[2]);
		// A target reaching the floor catcher is removed, and 2.5 s later one new target has
		// spawned.
		Assert.DoesNotContain("Target(Clone)", shows[2]);
		Assert.Equal(1, PlayerRun.Count(shows[3], "object: Target(Clone) at"));
		// The back catcher removes targets too.
		Assert.DoesNotContain("Target(Clone)", shows[4]);
		// 97.7 s of game time: no can yet; 102.5 s: one, rising.
		Assert.Contains("text: TimeText: 00:20", shows[5]);
		Assert.DoesNotContain("CanAddTime", shows[5]);
		Assert.Contains("text: TimeText: 00:18", shows[6]);
		// 1.8 from the launch, then the lift of 1.4 a second over the 1.56 s of game time since.
		Assert.Contains("object: CanAddTime(Clone) at (0, -10, 55) velocity (0, 3.98, 0)", shows[6]);
		// The ball hitting the can plays the explosion sound.
		Assert.Contains("sound: explSound", shows[6]);
		// A can in the floor catcher adds 10 seconds: 18 becomes 28, and the can is gone.
		Assert.Contains("text: TimeText: 00:28", shows[7]);
		Assert.DoesNotContain("CanAddTime", shows[7]);
		Assert.Contains("object: CanAddTime(Clone)", shows[8]);
		// The back catcher removes the next can, and the floor and back catchers remove both
		// balls.
		Assert.DoesNotContain("CanAddTime", shows[9]);
		Assert.DoesNotContain("Ball(Clone)", shows[9]);
	}

	[Fact]
	public void PauseStopsTimeReloadRestartsBackGoesToTheMenuAndTheWallShowsTheBest()
	{
		string output = PlayerRun.Run("TargetsCrusher", "wait 0.1; hit Ball 2pointsTrigger; click PauseButton; wait 2; press Ball; release 240 600; show; "
			+ "click PauseButton; wait 2; show; click ReloadButton; wait 0.1; show; click BackButton; wait 1", prefs: "BestScoreBoardCrush=42\n");
		string[] shows = Shows(output);
		// The wall shows the saved best of 42.
		Assert.Contains("text: BestScoreOnWall: Best: 42", shows[1]);
		// Paused, the time scale is 0: the timer stays at 60 after 2 s and a throw leaves one
		// ball.
		Assert.Contains("timescale: 0", shows[1]);
		Assert.Contains("text: TimeText: 00:60", shows[1]);
		Assert.Equal(1, PlayerRun.Count(shows[1], "object: Ball(Clone) at"));
		// Unpausing restores 2.4, and the timer moves on to 58 with the score of 2 kept.
		Assert.Contains("timescale: 2.4", shows[2]);
		Assert.Contains("text: TimeText: 00:58", shows[2]);
		Assert.Contains("text: ScoreText: 2", shows[2]);
		// Reload restarts at 60 with a score of 0, and Back then loads the main menu.
		Assert.Contains("text: TimeText: 00:60", shows[3]);
		Assert.Contains("text: ScoreText: 0", shows[3]);
		Assert.Contains("scene: MainMenu", shows[3]);
	}
}
