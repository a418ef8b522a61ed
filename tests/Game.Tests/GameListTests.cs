/*
 * Opens the level list with ToGameList, after writing level state under keys like level_1_2.have,
 * star and best_time. It then reads back labels, shown objects, preview cameras and env. It covers
 * how level and stage locks are drawn, how tabs and arrows change env.Scene, unlocking with
 * diamonds, where go and back lead, the low-memory scene and the list's scroll position.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// The level list (jobs 13-15).
public class GameListTests : MenuTest
{
	/// <summary>
	/// Level 1-2 is owned with two stars and a best of 75 seconds, shown as 01:15; level 1-1 has no
	/// time and shows 00:00. Two gold stars and one black star show. Level 1-3 stays locked with no
	/// stars, and stage 2's lock shows its requirement while its first level is open.
	/// </summary>
	[Fact]
	public void EachLevelShowsItsNameStarsBestTimeAndLock ()
	{
		Write ("level_1_2.have", 1);
		Write ("level_1_2.star", 2);
		Write ("level_1_2.best_time", 75);
		ToGameList ();
		Assert.Equal ("1-2", Text ("lvlist_1/lv_02/lv"));
		Assert.Equal ("01:15", Text ("lvlist_1/lv_02/time"));
		Assert.Equal ("00:00", Text ("lvlist_1/lv_01/time"));
		Assert.Equal (new[] { true, true, false, false, false, true }, new[] { "star_01", "star_02", "star_03", "black_star_01",
			"black_star_02", "black_star_03" }.Select (s => Shown ("lvlist_1/lv_02/starstrip/" + s)));
		Assert.False (Shown ("lvlist_1/lv_02/clear"));
		Assert.False (Shown ("lvlist_1/lv_02/locked"));
		Assert.True (Shown ("lvlist_1/lv_03/locked"));
		Assert.False (Shown ("lvlist_1/lv_03/starstrip"));
		Assert.False (Shown ("lvlist_1/stage_locked"));
		Assert.Equal ("需要 20", Text ("lvlist_2/stage_locked/num"));
		Assert.False (Shown ("lvlist_2/lv_01/locked"));
	}

	// The older level button (no scene builds it): a locked level shows its lock and not its level.
	[Fact]
	public void AnOlderLevelButtonShowsALockedLevelOnlyAsLocked ()
	{
		Write ("level_1_3.have", 1);
		ToGameList ();
		foreach (int n in new[] { 2, 3 }) {
			GameObject item = new GameObject (n.ToString ()), page = new GameObject ("button_lv");
			page.transform.parent = item.transform;
			foreach (string c in new[] { "button_01", "time", "lv", "button_locked" })
				new GameObject (c).transform.parent = item.transform;
			foreach (string c in new[] { "star_a_01", "star_a_02", "star_a_03", "star_b_01", "star_b_02", "star_b_03" })
				new GameObject (c).transform.parent = page.transform;
			item.transform.Find ("button_01").gameObject.AddComponent<UISprite> ();
			item.transform.Find ("time").gameObject.AddComponent<UILabel> ();
			item.transform.Find ("lv").gameObject.AddComponent<UILabel> ();
			// The listener goes on last, once every child it reads is in place.
			item.AddComponent<LvButtonListener> ();
		}
		Assert.Equal (new[] { true, false, false, true }, new[] { "lv_2/button_locked", "lv_2/button_lv", "lv_3/button_locked",
			"lv_3/button_lv" }.Select (Shown));
	}

	/// <summary>
	/// On stage 1 the left arrow is hidden. Right moves to stage 2, and after 15 frames the preview
	/// cameras sit at viewport x -1, 0 and 1: stage 2 is in view with its neighbours off either
	/// side. Tab 4 hides the right arrow, left steps back to 3, and tab 4's off button works again
	/// after that.
	/// </summary>
	[Fact]
	public void TabsAndArrowsChooseTheStageAndSlideItsPreview ()
	{
		ToGameList ();
		Assert.False (Shown ("left"));
		Click ("right");
		Assert.Equal (2, env.Scene);
		Assert.True (Shown ("left"));
		Host.Frames (15);
		Assert.Equal (new[] { -1f, 0f, 1f }, new[] { 1, 2, 3 }.Select (i => Host.Find ("preview_" + i).camera.rect.x));
		Click ("stage_4/off");
		Assert.Equal (4, env.Scene);
		Assert.False (Shown ("right"));
		Assert.True (Shown ("stage_4/on"));
		Click ("left");
		Assert.Equal (3, env.Scene);
		Assert.True (Shown ("stage_3/on"));
		Click ("stage_4/off");
		Assert.Equal (4, env.Scene);
	}

	/// <summary>
	/// Unlocking level 2 costs 5 of the starting 10 diamonds, leaving 5. Declining level 3 only
	/// closes the dialog. With 4 diamonds, yes leaves level 3 locked and opens the diamond shop
	/// over the still-open dialog.
	/// </summary>
	[Fact]
	public void DiamondsUnlockALevelAndTheDiamondShopOpensWhenShort ()
	{
		ToGameList ();
		Click ("lv_02/locked");
		Assert.Equal ("5", Text ("buy_scene_dialog/cost"));
		Click ("buy_scene_yes");
		Assert.Equal (5, env.Diamond);
		Assert.Equal (1, env.getLevel (2, 1).have);
		Assert.False (Shown ("lv_02/locked"));
		Assert.True (Shown ("lv_02/starstrip"));
		Assert.False (Shown ("buy_scene_dialog"));
		Click ("lv_03/locked");
		Click ("buy_scene_no");
		Assert.False (Shown ("buy_scene_dialog"));
		env.Diamond = 4;
		Click ("lv_03/locked");
		Click ("buy_scene_yes");
		Assert.Equal (0, env.getLevel (3, 1).have);
		Assert.True (Shown ("shop/page_diamond"));
		Assert.False (Shown ("shop/page_cash"));
		Assert.True (Shown ("buy_scene_dialog"));
	}

	/// <summary>
	/// Go on unowned level 2 does nothing. Level 1 leads to the character page, whose back returns
	/// to the list, and the list's back leads to Main.
	/// </summary>
	[Fact]
	public void GoPlaysOnlyAnOwnedLevelAndBackReturnsToTheMenu ()
	{
		ToGameList ();
		Click ("lv_02/gogogo");
		Assert.Equal ("GameList", Application.loadedLevelName);
		Go ("lv_01/gogogo");
		Assert.Equal ("Character", Application.loadedLevelName);
		Go ("back");
		Assert.Equal ("GameList", Application.loadedLevelName);
		Click ("back");
		Assert.Equal ("Main", Application.loadedLevelName);
	}

	/// <summary>
	/// With 512 MB of memory, go skips the character page and loads Playing_low.
	/// </summary>
	[Fact]
	public void ALowTierDeviceGoesStraightToTheLowPlayingScene ()
	{
		ToGameList ();
		SystemInfo.systemMemorySize = 512;
		Go ("lv_01/gogogo");
		Assert.Equal ("Playing_low", Application.loadedLevelName);
	}

	/// <summary>
	/// With level 8 owned, the list opens at the top: up hidden, down shown. After level 8 is
	/// played and back is taken, it opens at the bottom, with up shown and down hidden.
	/// </summary>
	[Fact]
	public void TheListOpensScrolledToTheLastLevelsAfterOneOfThem ()
	{
		Write ("level_1_8.have", 1);
		ToGameList ();
		Assert.Equal (new[] { false, true }, new[] { Shown ("up"), Shown ("down") });
		Go ("lv_08/gogogo");
		Assert.Equal (8, env.Lv);
		Go ("back");
		Host.Frames (2);
		Assert.Equal (new[] { true, false }, new[] { Shown ("up"), Shown ("down") });
	}
}
