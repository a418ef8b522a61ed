/*
 * Sets the star total and MyAchievement's counters directly, then checks what unlocks and which
 * achievements complete, without playing a level.
 */
using Privedex.Constant;
using Privedex.Info;
using Xunit;

// Unlocks by stars, and the achievement counters against their thresholds.
public class ProgressTests : GameTest
{
	[Fact]
	public void TheNextLevelAndTheStagesUnlockByStars ()
	{
		Launch ();
		// 19 stars are enough for getLevel (2, 1) but not for stage 2. At 40 stars, unlockScene
		// opens stages 2 and 3 and their getLevel (1, n) entries, but not stage 4.
		env.Star = 19;
		env.unlock ();
		Assert.Equal (1, env.getLevel (2, 1).have);
		Assert.Equal (0, env.getScene (2).have);
		env.Star = 40;
		env.unlockScene ();
		Assert.Equal (new[] { 1, 1, 1, 1, 0 }, new[] { env.getScene (2).have, env.getLevel (1, 2).have,
			env.getScene (3).have, env.getLevel (1, 3).have, env.getScene (4).have });
		// Only checks that unlock runs without throwing at level 10.
		env.Lv = 10;
		env.unlock ();
	}

	void Counters (params int[] v)
	{
		// The eight values map in order to the counters behind achievements 2, 3, 4, 5, 11, 15, 19
		// and 27, as the numbers array lists them.
		MyAchievement m = MyAchievement.GetInstance ();
		m.Once_time = v [0];
		m.Total_time = v [1];
		m.Continuous_days = v [2];
		m.No_game_days = v [3];
		m.Revive_times = v [4];
		env.Star = v [5];
		m.Down_times = v [6];
		m.Get_free_coins = v [7];
	}

	[Fact]
	public void AchievementsShowTheirCounterAndCompleteAtTheirThresholds ()
	{
		Launch ();
		int[] numbers = { 2, 3, 4, 5, 11, 15, 19, 27 };
		// Each value sits one below its threshold, so the counter shows but nothing completes; one
		// more each completes all eight, while achievement 12 stays incomplete.
		int[] below = { 299, 3599, 6, 6, 4, 29, 29, 9998 };
		Counters (below);
		for (int i = 0; i < numbers.Length; i++) {
			Achievement a = env.getAchievement (numbers [i]);
			a.refresh ();
			Assert.Equal (below [i], a.num);
			Assert.Equal (0, a.complete);
		}
		Counters (300, 3600, 7, 7, 5, 30, 30, 9999);
		foreach (int n in numbers)
			Assert.Equal (1, env.getAchievement (n).complete);
		Assert.Equal (0, env.getAchievement (12).complete);
		env.getScene (2).complete = 1023;
		Achievement stage = env.getAchievement (7);
		stage.refresh ();
		Assert.Equal (1, stage.num);
	}

	[Fact]
	public void PlayTimeAndEnergyGrowWithTheGamesTime ()
	{
		Launch ();
		env.Power = 5;
		// 9010 frames add 300 to Total_time, completing achievement 2, and regenerate one energy,
		// from 5 to 6.
		Host.Frames (9010);
		Assert.Equal (1, env.getAchievement (2).complete);
		Assert.Equal (300, (int)MyAchievement.GetInstance ().Total_time);
		Assert.Equal (6, env.Power);
	}
}
