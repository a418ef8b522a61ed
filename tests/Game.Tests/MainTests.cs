/*
 * Launches the Main scene through the GameTest helpers, with save values written beforehand into
 * the test's data folder. The menu is driven by clicks, key presses and messages. Checks read back
 * MyEnvironment, MyAchievement, saved files, objects found by path and the Android calls that
 * AndroidJavaObject records, which is how exits, toasts and store purchases are seen. Several
 * tests launch twice to show what a restart keeps.
 */
using System;
using System.Linq;
using Privedex.Constant;
using UnityEngine;
using Xunit;

// The main menu's jobs, driven as a player does through the host.
public class MainTests : GameTest
{
	/// <summary>
	/// persistentDataPath is pointed at this test's data folder first, so values written before
	/// Launch land in the folder Host.Launch is given.
	/// </summary>
	void Write (string key, object value)
	{
		Application.persistentDataPath = data;
		FileUtils.getInstance ().WriteFile (key, value);
	}

	// A player who finished the tutorial and last played on the given day.
	void PlayedBefore (DateTime day, int streak)
	{
		Write ("Novice", "yes");
		Write ("server_time_year", day.Year);
		Write ("server_time_month", day.Month);
		Write ("server_time_day", day.Day);
		Write ("server_Continue_Days", streak);
	}

	/// <summary>
	/// A prefix match over every recorded Android call, so a method name finds the call whatever
	/// its arguments.
	/// </summary>
	bool Called (string call)
	{
		return AndroidJavaObject.calls.Any (c => c.StartsWith (call));
	}

	/// <summary>
	/// A first boot sets 1000 coins, 10 diamonds and 10 of 10 energy, and none of the pop-up pages
	/// exists yet.
	/// </summary>
	[Fact]
	public void FirstBootGivesTheStartingPurseAndHidesThePages ()
	{
		Launch ();
		Assert.Equal ("Main", Application.loadedLevelName);
		Assert.Equal (new[] { 1000, 10, 10, 10 }, new[] { env.Cash, env.Diamond, env.Power, env.Max_power });
		foreach (string page in new[] { "AchievementPage", "settingpanel", "shop", "DateAwardPage", "PurchasePage", "endless_tips" })
			Assert.Null (Host.Find (page));
	}

	/// <summary>
	/// Last played three days ago with a streak of 4, so the reward adds 150 to 1000 and records 3
	/// days away. The button is gone once used, a relaunch the same day opens no page, and the gift
	/// button's page offers no second reward.
	/// </summary>
	[Fact]
	public void TheFirstStartOfADayOpensTheDailyRewardOnce ()
	{
		PlayedBefore (DateTime.Today.AddDays (-3), 4);
		Launch ();
		Click ("get_daily_reward");
		Assert.Equal (1150, env.Cash);
		Assert.Equal (3, MyAchievement.GetInstance ().No_game_days);
		Assert.False (Host.Click ("get_daily_reward"));
		Launch ();
		Assert.Null (Host.Find ("DateAwardPage"));
		Click ("Gift_Button");
		Assert.False (Host.Click ("get_daily_reward"));
		Assert.Equal (1150, env.Cash);
	}

	/// <summary>
	/// Played yesterday with a streak of 6, so today is the seventh day. The reward is outfit 3 of
	/// character 1 instead of coins, the streak is saved as 7 and achievement 4 completes.
	/// </summary>
	[Fact]
	public void TheSeventhDayInARowGivesTheOutfit ()
	{
		PlayedBefore (DateTime.Today.AddDays (-1), 6);
		Launch ();
		Click ("get_daily_reward");
		Assert.Equal (1, env.getCloth (1, 3).have);
		Assert.Equal (1000, env.Cash);
		Assert.Equal ("7", FileUtils.getInstance ().ReadFile ("server_Continue_Days"));
		Assert.Equal (1, env.getAchievement (4).complete);
	}

	/// <summary>
	/// Achievement 10 is completed in one session, and the next launch counts one reward waiting.
	/// Receiving it adds 1 diamond to 10 and removes the badge, and the entry swaps receive for
	/// complete.
	/// </summary>
	[Fact]
	public void ACompletedAchievementIsRewardedOnceAndTheBadgeCountsDown ()
	{
		Launch ();
		MyAchievement.GetInstance ().Complete (10);
		Launch ();
		Assert.Equal ("1", Text ("award_remind_text"));
		Click ("Achievement");
		Assert.Equal ("0 / 5", Text ("11/progress_page/progress_text"));
		Click ("10/receive");
		Assert.Equal (11, env.Diamond);
		Assert.Null (Host.Find ("award_remind"));
		Assert.NotNull (Host.Find ("10/complete"));
		Assert.Null (Host.Find ("10/receive"));
	}

	/// <summary>
	/// Sound off moves the AudioManager out to (100, 100, 100), and replay and invert are saved.
	/// After a relaunch the settings read back, with invert as -1. Turning the voice back on
	/// returns the AudioManager to the origin.
	/// </summary>
	[Fact]
	public void SettingsSwitchesAreSavedAndSoundOffMovesTheSoundAway ()
	{
		Launch ();
		Click ("Settings_Button");
		Click ("sound");
		Click ("replay");
		Click ("invert");
		Assert.Equal (new Vector3 (100, 100, 100), Host.Find ("AudioManager").transform.position);
		Launch ();
		Assert.False (env.Voice);
		Assert.True (env.Replay);
		Assert.Equal (-1, env.Invert);
		Click ("Settings_Button");
		Assert.NotNull (Host.Find ("sound/off"));
		Assert.Null (Host.Find ("sound/on"));
		Click ("voice/off");
		Assert.True (env.Voice);
		Assert.Equal (Vector3.zero, Host.Find ("AudioManager").transform.position);
		Assert.NotNull (Host.Find ("voice/on"));
		Click ("Help_button");
		Click ("help_close");
		Assert.Null (Host.Find ("Hlep"));
	}

	// A switch of no group (none of the menus' switches is one) goes off and on again at its clicks.
	[Fact]
	public void ASwitchWithoutAGroupIsSwitchedOnAgain ()
	{
		Launch ();
		GameObject go = new GameObject ("switch");
		foreach (string c in new[] { "on", "off" }) {
			GameObject child = new GameObject (c);
			child.transform.parent = go.transform;
			child.AddComponent<BoxCollider> ();
		}
		go.AddComponent<NGUIToggle> ();
		// Each click swaps which of on and off is present, and the last pair of checks shows that
		// only one exists at a time.
		Click ("switch/off");
		Assert.NotNull (Host.Find ("switch/on"));
		Click ("switch/on");
		Assert.NotNull (Host.Find ("switch/off"));
		Click ("switch/off");
		Assert.NotNull (Host.Find ("switch/on"));
		Assert.Null (Host.Find ("switch/off"));
	}

	// A one-second win tune and button effect, stopped and played again half a second in.
	[Fact]
	public void ASoundPlayedAgainAfterAStopPlaysToItsOwnEnd ()
	{
		Launch ();
		Host.Frames (60);
		AudioManager a = AudioManager.Instance;
		a.PlayMusic ("Music_Win");
		a.PlayEffect ("Effect_button");
		// If 15 frames are the half second the comment names, the 20 frames after the restart put
		// the first play at about 1.17 seconds, past its end. The second play is only at about
		// 0.67 seconds, so both stay playing only if a restart plays from the beginning.
		Host.Frames (15);
		a.StopMusic ("Music_Win");
		a.StopEffect ("Effect_button");
		a.PlayMusic ("Music_Win");
		a.PlayEffect ("Effect_button");
		Host.Frames (20);
		Assert.True (a.IsPlaying ("Music_Win"));
		Assert.True (a.IsPlaying ("Effect_button"));
	}

	/// <summary>
	/// With the starting 10 diamonds the offer opens the diamond shop. With 150 it adds 10000 coins
	/// to 1000 and takes 100 diamonds, leaving 50. A purchase time 108005 seconds back leaves
	/// 172800 − 108005 = 64795 seconds of the 48 hours, which is 17:59:55; the prefix allows for
	/// seconds passing.
	/// </summary>
	[Fact]
	public void TheLimitedOfferSellsCoinsOrOpensTheDiamondShop ()
	{
		Launch ();
		Click ("Purchase_Button");
		Assert.Equal ("48:00:00", Text ("time"));
		Click ("purchase_buy");
		Assert.NotNull (Host.Find ("page_diamond"));
		Assert.Null (Host.Find ("page_cash"));
		Click ("shop_quit");
		env.Diamond = 150;
		Click ("Purchase_Button");
		Click ("purchase_buy");
		Assert.Equal (new[] { 11000, 50 }, new[] { env.Cash, env.Diamond });
		Assert.NotNull (Host.Find ("purchase_finish"));
		Write ("purchase", DateTime.Now.AddSeconds (-108005).Ticks);
		Launch ();
		Click ("Purchase_Button");
		Assert.StartsWith ("17:59:5", Text ("time"));
	}

	/// <summary>
	/// Before stage 1 is complete, the button only shows a tip. Once it is complete, the click goes
	/// through Loading to the character page with env.endless set.
	/// </summary>
	[Fact]
	public void EndlessOpensOnlyAfterStageOneIsWon ()
	{
		Launch ();
		Click ("endless");
		Assert.Equal ("完成场景1解锁", Text ("endless_tips/text"));
		Click ("Tips_Ok");
		env.getScene (1).complete = 1023;
		Click ("endless");
		Assert.Equal ("Loading", Application.loadedLevelName);
		Host.Frames (2);
		Assert.Equal ("Character", Application.loadedLevelName);
		Assert.True (env.endless);
	}

	/// <summary>
	/// The first Escape closes the open achievement page without quitting; only the second, with no
	/// page left, calls the exit bridge.
	/// </summary>
	[Fact]
	public void EscapeClosesTheTopPageThenQuits ()
	{
		Launch ();
		Click ("Achievement");
		Host.Key ("Escape");
		Assert.Null (Host.Find ("AchievementPage"));
		Assert.False (Called ("org.roid.sharp.ILBridge.exit"));
		Host.Key ("Escape");
		Assert.True (Called ("org.roid.sharp.ILBridge.exit"));
	}

	/// <summary>
	/// With yindao written, clicking MoreGame removes the red dot, and it stays gone after a
	/// relaunch.
	/// </summary>
	[Fact]
	public void MoreGameMarksTheRedDotSeen ()
	{
		Write ("yindao", 1);
		Launch ();
		Click ("MoreGame_button");
		Host.Frames (1);
		Assert.Null (Host.Find ("hongdian"));
		Launch ();
		Assert.Null (Host.Find ("hongdian"));
	}

	// Opens the shop the way the menu does: the offer, short of diamonds.
	void OpenShop (int diamonds)
	{
		Launch ();
		env.Diamond = diamonds;
		Click ("Purchase_Button");
		Click ("purchase_buy");
	}

	/// <summary>
	/// Coin pack 1 trades 20 of 50 diamonds for 1000 coins, leaving 30. Pack 2 then fails: coins
	/// stay at 2000 and the diamond shop opens.
	/// </summary>
	[Fact]
	public void CoinsAreBoughtWithDiamondsAndShownAsGained ()
	{
		OpenShop (50);
		Click ("tab_cash/off");
		Click ("coin1/shop_buy_coin");
		Assert.Equal (new[] { 2000, 30 }, new[] { env.Cash, env.Diamond });
		Assert.Equal ("+1000", Text ("shop_buy/text"));
		Click ("coin2/shop_buy_coin");
		Assert.Equal (2000, env.Cash);
		Assert.NotNull (Host.Find ("page_diamond"));
	}

	/// <summary>
	/// At full energy the refill charges nothing and shows a toast. From 3 energy it fills to 10
	/// for 10 of the 15 diamonds, leaving 5.
	/// </summary>
	[Fact]
	public void EnergyIsRefilledForTenDiamondsUnlessFull ()
	{
		OpenShop (15);
		Click ("tab_power/off");
		Click ("shop_buy_power");
		Assert.Equal (15, env.Diamond);
		Assert.True (Called ("android.widget.Toast.makeText"));
		env.Power = 3;
		Click ("shop_buy_power");
		Assert.Equal (new[] { 10, 5 }, new[] { env.Power, env.Diamond });
	}

	/// <summary>
	/// Each real-money pack is handed to the billing manager by its product id, including diamond2,
	/// reached through the Purchase message with "2". Neither diamonds nor max energy change
	/// without a paid result.
	/// </summary>
	[Fact]
	public void RealMoneyPacksReachTheStoreAndGrantNothingUnpaid ()
	{
		Launch ();
		Assert.True (Called ("org.roid.purchase.PurchaseHelper.addPurchase"));
		env.Diamond = 0;
		Click ("Purchase_Button");
		Click ("purchase_buy");
		Click ("diamond3/shop_buy_diamond");
		Click ("tab_power/off");
		Click ("shop_buy_max_power");
		Host.Find ("AndroidReceiver").SendMessage ("Purchase", "2");
		Host.Frames (30);
		Assert.True (Called ("org.roid.hms.billing.HMSBillingManager.payNew(com.iap.diamond3)"));
		Assert.True (Called ("org.roid.hms.billing.HMSBillingManager.payNew(com.iap.powerMax)"));
		Assert.True (Called ("org.roid.hms.billing.HMSBillingManager.payNew(com.iap.diamond2)"));
		Assert.Equal (new[] { 0, 10 }, new[] { env.Diamond, env.Max_power });
	}

	/// <summary>
	/// Without the tutorial done, level leads through Loading to the tutorial scene; with Novice
	/// set to yes it leads to the level list.
	/// </summary>
	[Fact]
	public void LevelGoesThroughLoadingToTheTutorialOrTheLevelList ()
	{
		Launch ();
		Click ("level");
		Assert.Equal ("Loading", Application.loadedLevelName);
		Host.Frames (2);
		Assert.Equal ("Noviceguidance", Application.loadedLevelName);
		Write ("Novice", "yes");
		Launch ();
		Click ("level");
		Host.Frames (2);
		Assert.Equal ("GameList", Application.loadedLevelName);
	}
}
