/*
 * Each test opens the tutorial scene from a fresh launch and plays it or skips it. It then checks
 * that the stored "Novice" flag sends later level clicks to the level list.
 */
using UnityEngine;
using Xunit;

// The tutorial (job 29): a new player's first "level", stage 1's course with gesture hints, in freshman mode.
public class TutorialTests : PlayTest
{
	/// <summary>
	/// While no "Novice" flag is stored, clicking level must reach the Noviceguidance scene within
	/// three frames.
	/// </summary>
	void Tutorial ()
	{
		Launch ();
		Click ("level");
		Host.Frames (3);
		Assert.Equal ("Noviceguidance", Application.loadedLevelName);
	}

	[Fact]
	public void ANewPlayersLevelIsTheTutorialWithHintsAndItsWinEndsItForGood ()
	{
		Tutorial ();
		Assert.Equal ("欢迎来到酷跑!", Text ("name_text"));
		// The touch moves the hint on; each gesture text is checked against its entry in the tips
		// table.
		Host.Touch (600, 240);
		Assert.Equal (env.getTips (1).text, Text ("gesture"));
		Assert.NotNull (Host.Find ("yindao/hand"));
		FingerGestures.Finger f = Run (100);
		Assert.Equal (env.getTips (3).text, Text ("gesture"));
		Host.Frames (30);
		Host.Touch (600, 240);
		// Frames run one at a time, at most 150, until the player wins; the finger from Run is
		// held down the whole time.
		for (int i = 0; i < 150 && !player.win; i++)
			Host.Frames (1);
		Host.Lift (f);
		Assert.True (player.win);
		Assert.Equal (env.getTips (4).text, game.GetComponent<TextController> ().text.text);
		Assert.Equal ("yes", FileUtils.getInstance ().ReadFile ("Novice"));
		Assert.Equal (1, env.getAchievement (1).complete);
		Launch ();
		Click ("level");
		Host.Frames (2);
		Assert.Equal ("GameList", Application.loadedLevelName);
	}

	[Fact]
	public void AFallCostsNoLifeAndSkipWinsThenTheTipsAndTheNoticeQuestionComeBeforeNext ()
	{
		Tutorial ();
		Fall ();
		// Life is still 3 after the fall.
		Assert.Equal (3, game.life);
		Assert.True (game.ui.back_page.enabled);
		At (-11, 1);
		Click ("Skip");
		Assert.Equal ("yes", FileUtils.getInstance ().ReadFile ("Novice"));
		Host.Frames (80);
		Assert.Null (Host.Find ("end_tips"));
		Host.Frames (20);
		Assert.Null (Host.Find ("Next"));
		// Next only shows once the tips are confirmed and the notice question is answered.
		Click ("end_tips_confirm");
		Assert.Null (Host.Find ("end_tips"));
		Assert.Null (Host.Find ("Next"));
		Click ("Notifacation_on");
		Assert.True (env.Notifacation);
		Click ("Next");
		Host.Frames (2);
		Assert.Equal ("GameList", Application.loadedLevelName);
	}
}
