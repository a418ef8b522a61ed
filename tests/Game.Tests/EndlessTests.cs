/*
 * Builds on PlayTest: Play starts the Endless scene, and the runner is moved by Run, Fall or by
 * setting its position directly, with Host.Frames letting the scene update in between. The laid
 * pieces are read as children of the lv object and their Attribute links are checked. The saved
 * best and the checkout texts are read back after the revive offer is declined.
 */
using UnityEngine;
using Xunit;

// The endless mode (job 31): stage 1's plain piece after the start, then pieces of stages 2 to 4 laid as the player
// passes the point near each one's start; the metres, the best distance, the checkout's buttons, the gate on the menu.
public class EndlessTests : PlayTest
{
	EndlessManager manager { get { return game.endless_manager; } }

	/// <summary>
	/// Every laid piece is a child of lv, so childCount is the number on the course and GetChild
	/// follows the order they were added.
	/// </summary>
	Transform Pieces ()
	{
		return GameObject.Find ("lv").transform;
	}

	// A run that ends at the first fall: the last life lost, no revive.
	void Checkout ()
	{
		Play (scene: "Endless");
		// One life left makes this fall the last, so declining the revive ends the run.
		game.life = 1;
		Fall ();
		Host.Frames (70);
		Click ("Resurrection_No");
	}

	/// <summary>
	/// From a best of 0, lifting after Run(100) shows 13 metres and a second piece, whose start is
	/// linked as the next point after the first piece's end. The three falls, 70 frames each, end
	/// at 22 metres, which beats 0 and is saved and shown as a record.
	/// </summary>
	[Fact]
	public void PiecesAreLaidAheadAsThePlayerPassesTheMetresShowAndABetterDistanceIsSaved ()
	{
		Play (scene: "Endless");
		Assert.Equal ("最好的记录:0米", Text ("best_time_text"));
		Assert.Equal (1, Pieces ().childCount);
		Host.Lift (Run (100));
		Assert.Equal ("13米", Text ("meter"));
		Attribute first = Pieces ().GetChild (0).GetComponent<Attribute> (), second = Pieces ().GetChild (1).GetComponent<Attribute> ();
		// The course is laid toward negative x.
		Assert.Equal (-34, second.transform.position.x);
		Assert.Same (second.start, first.end.next);
		for (int i = 0; i < 3; i++) {
			Fall ();
			Host.Frames (70);
		}
		Click ("Resurrection_No");
		Assert.Equal ("22", FileUtils.getInstance ().ReadFile ("endless_top_meter"));
		Assert.Equal ("22米", Text ("time_text"));
		Assert.Equal ("新纪录!!!", Text ("end_text"));
		Assert.NotNull (Host.Find ("CheckoutPage/win"));
	}

	/// <summary>
	/// After the first checkout, back reaches Main in two frames. The second checkout clears
	/// env.endless so that Play_Button is seen to set it again on the way to the character page.
	/// </summary>
	[Fact]
	public void TheCheckoutShowsTheRankPlaysAgainThroughTheCharacterPageOrGoesBackToTheMenu ()
	{
		Checkout ();
		Assert.Null (Host.Find ("ItemShop"));
		Assert.Null (Host.Find ("Rank_Dialog"));
		Click ("Rank_Button");
		Assert.NotNull (Host.Find ("Rank_Dialog"));
		Click ("Rank_Quit");
		Assert.Null (Host.Find ("Rank_Dialog"));
		Click ("back_to_main");
		Host.Frames (2);
		Assert.Equal ("Main", Application.loadedLevelName);
		Checkout ();
		env.endless = false;
		Click ("Play_Button");
		Host.Frames (2);
		Assert.Equal ("Character", Application.loadedLevelName);
		Assert.True (env.endless);
	}

	/// <summary>
	/// Winning stage 1 is not enough: with 512 MB of memory the button keeps its lock and shows a
	/// device message, while 2048 MB turns it white and drops the lock. Main is reloaded each time
	/// so the gate is checked anew.
	/// </summary>
	[Fact]
	public void TheMenusEndlessButtonIsLockedUntilStageOneIsWonOnAHighTierDevice ()
	{
		Launch ();
		Assert.Equal (Color.gray, Host.Find ("endless").GetComponent<UISprite> ().color);
		Assert.NotNull (Host.Find ("endless/endless_lock"));
		env.getScene (1).complete = 1023;
		SystemInfo.systemMemorySize = 512;
		Application.LoadLevel ("Main");
		Host.Frames (2);
		Click ("endless");
		Assert.Equal ("Promote your device\nto play EndlessMode.", Text ("endless_tips/text"));
		Assert.NotNull (Host.Find ("endless/endless_lock"));
		SystemInfo.systemMemorySize = 2048;
		Application.LoadLevel ("Main");
		Host.Frames (2);
		Assert.Equal (Color.white, Host.Find ("endless").GetComponent<UISprite> ().color);
		Assert.Null (Host.Find ("endless/endless_lock"));
	}

	[Fact]
	public void PassingAPiecesPointDropsThePieceTwoBackAndARestartLaysTheCourseAfresh ()
	{
		Play (scene: "Endless");
		Host.Touch (600, 240);
		// Each jump of the player further along, given 10 frames, passes a piece's point. After
		// all three, the pieces at x -34, -102 and -170 remain, 68 apart, leaving three children.
		foreach (float x in new[] { -12f, -36f, -104f }) {
			player.transform.position = new Vector3 (x, 1, 0);
			Host.Frames (10);
		}
		Assert.Equal (3, Pieces ().childCount);
		Assert.Equal (new[] { -34f, -102, -170 }, new[] { Pieces ().GetChild (0).position.x, Pieces ().GetChild (1).position.x, Pieces ().GetChild (2).position.x });
		Host.Key ("Escape");
		// Within 35 frames the restart leaves the course as the single piece named 0 and resets
		// the metres to 0.
		Click ("Restart_Button");
		Host.Frames (35);
		Assert.Equal (1, Pieces ().childCount);
		Assert.Equal ("0", Pieces ().GetChild (0).name);
		Assert.Equal ("0", manager.meter.text);
	}

	/// <summary>
	/// The best is set to the run's own distance just before declining, so the distance only equals
	/// it. win stays false and the text shows the best instead of a record.
	/// </summary>
	[Fact]
	public void ADistanceThatOnlyTiesTheBestIsNotARecord ()
	{
		Play (scene: "Endless");
		game.life = 1;
		Fall ();
		Host.Frames (70);
		env.Endless_Meter = manager.me;
		Click ("Resurrection_No");
		Assert.False (manager.win);
		Assert.Equal ("最高记录是 " + manager.me + "米.", Text ("end_text"));
		Assert.NotNull (Host.Find ("CheckoutPage/failed"));
	}
}
