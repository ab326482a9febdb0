using Xunit;

public class TinShot2Tests
{
	[Fact]
	public void ClearingLevelOneBuildsLevelTwo()
	{
		string output = PlayerRun.Run("TinShot2", "wait 0.1; show; hit CanBlue(Clone) CanDestroyTrigger; hit CanBlue(Clone) CanDestroyTrigger; hit CanBlue(Clone) CanDestroyTrigger; wait 1.5; show");
		Assert.Contains("label: ScoreLabel: 3", output);
	}
}
