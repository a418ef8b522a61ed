using Xunit;

public class MainTests : GameTest
{
	[Fact]
	public void FirstBootGivesTheStartingPurseAndHidesThePages ()
	{
		Launch ();
		Assert.Equal ("Main", UnityEngine.Application.loadedLevelName);
		Assert.Equal (1000, env.Cash);
		Assert.Equal (10, env.Diamond);
		Assert.Equal (10, env.Power);
		Assert.Null (Host.Find ("AchievementPage"));
		Assert.Null (Host.Find ("shop"));
	}
}
