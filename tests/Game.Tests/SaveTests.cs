/*
 * Play state is changed through the game's own setters, purchase calls and save methods, then a
 * second Launch over the same data folder has to read all of it back. The energy test instead
 * rewrites the stored time of the last energy change, so that a relaunch sees time away and
 * refills energy.
 */
using System;
using Privedex.Constant;
using Privedex.Info;
using Xunit;

// What play changes is saved and read back by a new start over the same data folder.
public class SaveTests : GameTest
{
	[Fact]
	public void SavedStateSurvivesANewStart ()
	{
		Launch ();
		// Cash is set before the purchases below; after the reload, 400 is expected to be left.
		env.Cash = 9000;
		env.buyItem (1);
		Character flash = env.getCharactor (2);
		env.buyCharacter (ref flash);
		Clothes jeans = env.getCloth (1, 2);
		env.buyCloth (ref jeans);
		env.buyLevel (env.getLevel (2, 1));
		env.buyResurrection (1);
		Level l = env.getLevel (1, 1);
		l.best_time = 80;
		l.star = 2;
		l.complete = 1;
		// Edits to levels, scenes and achievements are kept only through their own save calls.
		l.save ();
		Scene s = env.getScene (1);
		s.complete = 1;
		s.save ();
		env.Star = 2;
		MyAchievement.GetInstance ().Down_times = 30;
		Achievement a = env.getAchievement (19);
		a.have = 1;
		a.save ();
		env.Scene = 2;
		env.Character = 2;

		Launch ();
		Assert.Equal (400, env.Cash);
		Assert.Equal (5, env.Diamond);
		Assert.Equal (2, env.getItem (1).count);
		Assert.Equal (1, env.getCharactor (2).have);
		Assert.Equal (1, env.getCloth (1, 2).have);
		Assert.Equal (1, env.getLevel (2, 1).have);
		l = env.getLevel (1, 1);
		Assert.Equal (new[] { 80, 2, 1 }, new[] { l.best_time, l.star, l.complete });
		Assert.Equal (1, env.getScene (1).complete);
		Assert.Equal (2, env.Star);
		a = env.getAchievement (19);
		// Only have was set before the relaunch, yet complete is expected to read 1 as well.
		Assert.Equal (new[] { 1, 1 }, new[] { a.complete, a.have });
		Assert.Equal (30, MyAchievement.GetInstance ().Down_times);
		Assert.Equal (2, env.Scene);
		Assert.Equal (2, env.Character);
	}

	// The time of the last energy change, as the Power setter keeps it, moved back by seconds.
	void Away (int seconds)
	{
		// Each part of the date goes under its own key, so all six together must describe one
		// moment.
		DateTime t = DateTime.Now.AddSeconds (-seconds);
		FileUtils data = FileUtils.getInstance ();
		data.WriteFile ("power_time_year", t.Year);
		data.WriteFile ("power_time_month", t.Month);
		data.WriteFile ("power_time_day", t.Day);
		data.WriteFile ("power_time_hour", t.Hour);
		data.WriteFile ("power_time_minute", t.Minute);
		data.WriteFile ("power_time_second", t.Second);
	}

	[Fact]
	public void EnergyComesBackForTimeAwayUpToTheMaximum ()
	{
		Launch ();
		env.Power = 2;
		// Starting from 2, 1000 seconds away is expected to give 5 after the relaunch; 7200
		// seconds more is expected to stop at 10.
		Away (1000);
		Launch ();
		Assert.Equal (5, env.Power);
		Away (7200);
		Launch ();
		Assert.Equal (10, env.Power);
	}
}
