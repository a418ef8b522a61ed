/*
 * Plays the levels through PlayTest's helpers: Play sets the stage, level, character, outfit and
 * booster, then enters through Loading. Touches, holds, keys and clicks then go through the host
 * frame by frame. Each test checks the controller, the player, the environment's stored values and
 * the shown texts. A touch at (600, 240) is the right-half tap that starts a run or jumps, and
 * Next key presses carry the player along a course to the part under test.
 */
using UnityEngine;
using Xunit;

// The playing scenes' jobs, played through the host with touches, keys and clicks. Stage 1's levels are a platform,
// a gap to jump and a platform with a star before the end; stages 2 to 4 hold the moving pieces.
public class PlayingTests : PlayTest
{
	[Fact]
	public void TheChosenLevelCharacterAndOutfitAreSetUpOnAChainedCourse ()
	{
		// Character 3 in outfit 2 shows as the material name cloth_3_2, with 4.5 run speed and
		// four lives, where the default character in the other tests has three lives and runs at
		// 3.7.
		Play (character: 3, cloth: 2);
		Assert.Equal ("关卡 1 - 1", Text ("name_text"));
		Assert.Equal ("时间限制 02:00", Text ("best_time_text"));
		Assert.Equal (new[] { 4.5f, 2 }, new[] { player.runSpeed, player.jumpHeight });
		Assert.Equal (4, game.life);
		Assert.StartsWith ("cloth_3_2", player.GetComponentInChildren<SkinnedMeshRenderer> ().material.name);
		Attribute level = game.Level.GetComponent<Attribute> ();
		// The level's own platforms are linked between the scene's fixed ones: the start platform
		// points on to the level's start, and the level's end points on to the end platform.
		Assert.Same (level.start, game.Start_Platform.GetComponentInChildren<PlatForm> ().next);
		Assert.Same (game.End_Platform.GetComponentInChildren<PlatForm> (), level.end.next);
		Assert.Equal (-34, game.End_Platform.position.x);
		Assert.Equal (game.Start_Position.position.x, player.transform.position.x);
	}

	[Fact]
	public void TheFirstTouchStartsThenSwipesRunAndCrouchAndATapJumps ()
	{
		Play ();
		// Thirty frames without a touch leave the game unstarted; the first hold starts it, and 80
		// frames of running take two seconds off the 02:00 limit.
		Host.Frames (30);
		Assert.False (game.gamestart);
		FingerGestures.Finger steer = Run (80);
		Assert.Null (Host.Find ("TipsPage"));
		Assert.Equal ("01:58", Text ("TimeTecorder"));
		Assert.InRange (player.transform.position.x, -13, -12);
		Assert.Equal (-11, player.checkpoint.position.x);
		Assert.Equal (-11, player.cp.transform.position.x);
		Host.Touch (600, 240);
		Assert.True (player.transform.position.y > 1.5f);
		Host.Lift (steer);
		Host.Frames (30);
		float x = player.transform.position.x;
		// A left-half hold swiped down crouches without moving the player.
		steer = Host.Hold (200, 240, 200, 100);
		Assert.True (player.isCrouching);
		Assert.Equal (x, player.transform.position.x);
		Host.Lift (steer);
		Host.Frames (2);
		Assert.False (player.isCrouching);
		Host.Lift (Host.Hold (300, 240, 200, 240));
		Assert.True (player.transform.position.x > x);
		// With Invert at -1 the halves swap, so a tap on the left half now jumps.
		env.Invert = -1;
		Host.Touch (200, 240);
		Assert.True (player.transform.position.y > 1.5f);
	}

	[Fact]
	public void ABoosterIsUsedOnceAndItsEffectEndsAfterItsTime ()
	{
		Play ();
		Host.Touch (600, 240);
		Click ("daoju");
		Assert.Equal ("0", FileUtils.getInstance ().ReadFile ("item01.count"));
		Assert.Null (Host.Find ("daoju"));
		// Booster 1 raises the run speed to 5.7 and shows the trail; both end between frames 205
		// and 215, the speed going back to 3.7.
		Assert.Equal (5.7f, player.runSpeed);
		Assert.True (player.trail.gameObject.active);
		Host.Frames (205);
		Assert.Equal (5.7f, player.runSpeed);
		Host.Frames (10);
		Assert.Equal (3.7f, player.runSpeed, 4);
		Assert.False (player.trail.gameObject.active);
	}

	[Fact]
	public void AFallCostsALifeAndAfterTheTransitionThePlayerIsBackAtTheCheckpoint ()
	{
		Play ();
		Fall ();
		// The fall takes one of three lives and opens the transition page. After 35 frames the
		// third life icon has faded out and the player stands at the -11 checkpoint, still marked
		// dead until 35 frames more.
		Assert.Equal (2, game.life);
		Assert.True (game.ui.transitionPage.enabled);
		Host.Frames (35);
		Assert.Equal (0, Host.Find ("life_03").GetComponent<UISprite> ().alpha);
		At (-11, 1);
		Assert.True (game.player_die);
		Host.Frames (35);
		Assert.False (game.player_die);
	}

	// Stage 2's course run on from its sixth checkpoint into the swinging piece that floors the player.
	void Floor ()
	{
		Play (stage: 2);
		Host.Touch (600, 240);
		for (int i = 0; i < 6; i++)
			Host.Key ("Next");
		Host.Frames (20);
		Host.Lift (Run (10));
		// The loop stops as soon as control is lost, so Floor returns with the player just
		// floored, or after 60 frames if no hit came.
		for (int i = 0; i < 60 && player.isControllable; i++)
			Host.Frames (1);
	}

	[Fact]
	public void AHitFloorsThePlayerWhoGetsUpOnATouch ()
	{
		Floor ();
		Assert.False (player.isControllable);
		Assert.Equal (1, Privedex.Constant.MyAchievement.GetInstance ().Down_times);
		// isRestart comes on within 30 frames, with control; the next touch clears it, and the
		// life count stays at three because a hit costs none.
		for (int i = 0; i < 30 && !player.isRestart; i++)
			Host.Frames (1);
		Assert.True (player.isControllable);
		Host.Touch (600, 240);
		Host.Frames (10);
		Assert.False (player.isRestart);
		Assert.True (player.isControllable);
		Assert.Equal (3, game.life);
	}

	[Fact]
	public void ABodyKeptInContactSoundsItsHitOnceNotEveryFrame ()
	{
		Floor ();
		for (int i = 0; i < 40; i++) {
			// Setting the contact flag every frame stands for a body kept touching the player for
			// 40 frames.
			player.leap.collision = 1;
			Host.Frames (1);
		}
		// The 1 s punch played at the hit and is over; the next is due 1.5 s after it, with the next face.
		Assert.False (Host.Find ("Effect_punch").audio.isPlaying || Host.Find ("Effect_impact").audio.isPlaying);
	}

	[Fact]
	public void WithTheReplaySwitchOnADeathReplaysItsLastSecondsAndPauses ()
	{
		// Here Replay is set first and the level is launched straight into Playing, rather than
		// through Play's Loading path.
		Host.Launch (data);
		env.Replay = true;
		// The first hold as the level appears, before the recorder's Init.
		Launch ("Playing");
		Host.Lift (Run (100));
		Fall ();
		Host.Frames (35);
		Assert.True (game.isReplay);
		Assert.Null (Host.Find ("GamePage"));
		// Replay_Pause toggles. The first click freezes the replayed player over ten frames; the
		// second lets the replay finish within 100 to 150 frames, leaving the player at the
		// checkpoint.
		Click ("Replay_Pause");
		Vector3 at = player.transform.position;
		Host.Frames (10);
		Assert.Equal (at, player.transform.position);
		Click ("Replay_Pause");
		int frames = 0;
		for (; game.isReplay && frames < 300; frames++)
			Host.Frames (1);
		Assert.InRange (frames, 100, 150);
		At (-11, 1);
		Fall ();
		Host.Frames (35);
		Click ("Replay_Switch_Off");
		Assert.False (game.isReplay);
		Assert.False (env.Replay);
	}

	[Fact]
	public void AtNoLivesARevivePaysCoinsThenDiamondsOrTheRunFails ()
	{
		Play ();
		for (int i = 0; i < 3; i++) {
			Fall ();
			Host.Frames (70);
		}
		Assert.NotNull (Host.Find ("ResurrectionPage"));
		Assert.Equal (0, Time.timeScale);
		// Worked costs from the 1000 coins and 10 diamonds at launch: the first revive takes 100
		// coins (900 left), the second takes 5 diamonds (5 left). The third costs more than the 5
		// that remain, so it opens the diamond shop page instead.
		Click ("Resurrection_Yes");
		Assert.Equal (new[] { 900, 10, 1 }, new[] { env.Cash, env.Diamond, game.life });
		Assert.Equal (1, Time.timeScale);
		Fall ();
		Host.Frames (70);
		Click ("Resurrection_Yes");
		Assert.Equal (new[] { 900, 5, 1 }, new[] { env.Cash, env.Diamond, game.life });
		Fall ();
		Host.Frames (70);
		Click ("Resurrection_Yes");
		Assert.NotNull (Host.Find ("page_diamond"));
		Click ("shop_quit");
		Click ("Resurrection_No");
		Assert.InRange (env.Cash, 910, 920);
		Assert.NotNull (Host.Find ("failed"));
		Assert.Equal (1, Time.timeScale);
		Click ("Restart");
		Host.Frames (35);
		// Restart spends one energy (10 to 9), restores three lives and resets the revive count.
		Assert.Equal (new[] { 9, 3, 0 }, new[] { env.Power, game.life, game.resurrection_times });
	}

	[Fact]
	public void TheFinishScoresStarsBestTimeUnlocksAndCoinsThenNextGoesOn ()
	{
		Play ();
		Finish ();
		Privedex.Info.Level level = env.getCurrentLevel ();
		// A 9-second first finish gives three stars, stores 9 as the best time, unlocks getLevel
		// (2, 1) and adds 3 to the star total; the 50-coin reward takes the coins from 1000 to
		// 1050.
		Assert.Equal (new[] { 3, 9, 1, 3 }, new[] { level.star, level.best_time, env.getLevel (2, 1).have, env.Star });
		Assert.Equal ("+50", Text ("coin_text"));
		Assert.Equal ("00:09", Text ("time_text"));
		Assert.Equal (1050, env.Cash);
		Assert.NotNull (Host.Find ("win"));
		Assert.NotNull (Host.Find ("star_a_3"));
		Assert.Null (Host.Find ("Restart"));
		Click ("Next");
		Host.Frames (3);
		Assert.Equal ("Playing", Application.loadedLevelName);
		Assert.Equal (new[] { 1, 2, 9 }, new[] { env.Scene, env.Lv, env.Power });
	}

	[Fact]
	public void RestartSpendsEnergyAndStartsTheRunAgainAndQuitLeavesForTheLevelList ()
	{
		Play ();
		Host.Lift (Run (60));
		// Escape opens the settings page. Its Restart waits 35 frames of transition, costs one
		// energy, and returns the player to x = -2 with the game unstarted and the tips shown.
		Host.Key ("Escape");
		Click ("Restart_Button");
		Host.Frames (35);
		Assert.Equal (9, env.Power);
		Assert.False (game.gamestart);
		Assert.NotNull (Host.Find ("TipsPage"));
		Assert.Equal (-2, player.transform.position.x);
		Assert.Equal (1, Time.timeScale);
		Host.Key ("Escape");
		Click ("Quit_Button");
		Host.Frames (2);
		Assert.Equal ("GameList", Application.loadedLevelName);
	}

	[Fact]
	public void EscapeOrPauseStopsTimeWithInvertAndHelpInTheSettings ()
	{
		Play ();
		Host.Touch (600, 240);
		Host.Key ("Escape");
		Assert.Equal (0, Time.timeScale);
		string time = Text ("TimeTecorder");
		// With the time scale at 0, the countdown text stays the same over 60 frames.
		Host.Frames (60);
		Assert.Equal (time, Text ("TimeTecorder"));
		Click ("Invert_Button");
		Assert.Equal (-1, env.Invert);
		Assert.Equal ("开", Text ("Invert_Text"));
		Click ("Help_Button");
		Click ("help_close");
		Assert.Null (Host.Find ("HelpPage"));
		Click ("Resume_Button");
		Assert.Equal (1, Time.timeScale);
		Assert.Null (Host.Find ("SettingsPage"));
		Click ("Pause");
		Assert.Equal (0, Time.timeScale);
		Assert.NotNull (Host.Find ("SettingsPage"));
	}

	[Fact]
	public void OnTheLowTierFallsCostNoLifeAndAWinGivesThreeStarsAndGoesOn ()
	{
		// On Playing_low a fall keeps all three lives and uses the black overlay instead of the
		// transition page.
		Play (scene: "Playing_low");
		Fall ();
		Assert.Equal (3, game.life);
		Assert.True (game.ui.black.enabled);
		Host.Frames (35);
		Assert.False (game.player_die);
		Host.Key ("Escape");
		Assert.Equal (0, Time.timeScale);
		Click ("Resume");
		// After a win on this tier no Next click is needed: within three frames the next level
		// loads in Playing_low, and energy stays at 10.
		Play (scene: "Playing_low");
		Finish ();
		Host.Frames (3);
		Assert.Equal (3, env.getLevel (1, 1).star);
		Assert.Equal ("Playing_low", Application.loadedLevelName);
		Assert.Equal (new[] { 2, 10 }, new[] { env.Lv, env.Power });
	}

	[Fact]
	public void TheMovingPiecesActOnThePlayerAndARestartPutsThemBack ()
	{
		Play (stage: 2);
		Host.Touch (600, 240);
		// Two Next presses put the player where something carries it more than 0.5 toward +x
		// within 15 frames, with no input.
		Host.Key ("Next");
		Host.Key ("Next");
		float x = player.transform.position.x;
		Host.Frames (15);
		Assert.True (player.transform.position.x > x + 0.5f);
		Host.Key ("Next");
		// On the lift, the player's x changes by the lift's own travel, more than 4 toward -x over
		// 75 frames, to one decimal place.
		Transform lift = Host.Find ("lift").transform;
		x = player.transform.position.x;
		float from = lift.position.x;
		Host.Frames (75);
		Assert.True (lift.position.x < from - 4);
		Assert.Equal (lift.position.x - from, player.transform.position.x - x, 1);
		Host.Lift (Run (30));
		// Running onto float0 makes its rigidbody non-kinematic; the run after the next Next waits
		// up to 40 frames for player.tan to become 1.
		Assert.False (Host.Find ("float0").rigidbody.isKinematic);
		Host.Key ("Next");
		FingerGestures.Finger f = Run (1);
		for (int i = 0; i < 40 && player.tan == 0; i++)
			Host.Frames (1);
		Host.Lift (f);
		Assert.Equal (1, player.tan);
		Host.Key ("Escape");
		// Restart makes float0 kinematic again and returns the lift to x = -20. Ten Next presses
		// and a 25-frame run then take the player past -67.5, still in control.
		Click ("Restart_Button");
		Host.Frames (35);
		Assert.True (Host.Find ("float0").rigidbody.isKinematic);
		Assert.Equal (-20, Host.Find ("lift").transform.position.x);
		Host.Touch (600, 240);
		for (int i = 0; i < 10; i++)
			Host.Key ("Next");
		Host.Lift (Run (25));
		Assert.True (player.transform.position.x < -67.5f);
		Assert.True (player.isControllable);
	}

	[Fact]
	public void ACarWithNoWaitLoopsBetweenItsStartAndEnd ()
	{
		Play (stage: 2);
		Car car = Host.Find ("car").GetComponent<Car> ();
		// With wait_time at 0 the car never rests at an end, and for 90 frames its x stays between
		// its start and 0.2 beyond its end.
		car.wait_time = 0;
		for (int i = 0; i < 90; i++) {
			Host.Frames (1);
			Assert.InRange (car.transform.position.x, car.end.x - 0.2f, car.start.x);
		}
	}

	[Fact]
	public void TheLevelPlaysItsMusicAndTheGameItsEffectsUnlessTheSoundIsOff ()
	{
		Play ();
		Assert.True (Host.Find ("Music_Playing_1").audio.isPlaying);
		Host.Frames (70);
		Host.Touch (600, 240);
		Host.Touch (600, 240);
		Assert.True (Host.Find ("Effect_jump_01").audio.isPlaying);
		Host.Frames (30);
		Finish ();
		// Winning swaps the level music for the win music and plays the fire effect; with Voice
		// off, the next Play leaves the audio manager's toggle off.
		Assert.True (Host.Find ("Music_Win").audio.isPlaying);
		Assert.True (Host.Find ("Effect_fire").audio.isPlaying);
		Assert.False (Host.Find ("Music_Playing_1").audio.isPlaying);
		env.Voice = false;
		Play ();
		Assert.False (AudioManager.Instance.toggle);
	}

	[Fact]
	public void TheLastLevelOfTheLastStageGivesItsBonusInsteadOfTheCheckout ()
	{
		// On stage 4, level 10, twelve Next presses reach the finish. It pays 5000 coins and 500
		// diamonds (1000 to 6000, 10 to 510) and shows last_level in place of the checkout page.
		Play (4, 10);
		Host.Touch (600, 240);
		for (int i = 0; i < 12; i++)
			Host.Key ("Next");
		Host.Lift (Run (20));
		Assert.NotNull (Host.Find ("last_level"));
		Assert.Null (Host.Find ("CheckoutPage"));
		Assert.Equal (new[] { 6000, 510 }, new[] { env.Cash, env.Diamond });
		Click ("End_Complete");
		Host.Frames (2);
		Assert.Equal ("Main", Application.loadedLevelName);
	}

	[Fact]
	public void ASlowerFinishKeepsTheBestTimeAndTheStarsCountOnce ()
	{
		Play ();
		Finish ();
		Play ();
		// The second run idles 90 frames after its start, so its time exceeds 9; the stored best
		// stays 9 and the star total stays 3.
		Host.Touch (600, 240);
		Host.Frames (90);
		Finish ();
		Assert.True (player.win);
		Assert.Equal (new[] { 3, 9, 3 }, new[] { env.getCurrentLevel ().star, env.getCurrentLevel ().best_time, env.Star });
	}

	[Fact]
	public void ABoosterServesOneAttemptEvenWhenOthersAreLeftAndARestartArmsItAgain ()
	{
		Play ();
		// Buying one more booster makes two. After the first has run out, useItem on the same
		// attempt takes none, and only a restart lets the next click use the second.
		env.buyItem (1);
		Host.Touch (600, 240);
		Click ("daoju");
		Host.Frames (220);
		game.useItem ();
		Assert.Equal (1, env.getItem (1).count);
		Host.Key ("Escape");
		Click ("Restart_Button");
		Host.Frames (35);
		Host.Touch (600, 240);
		Click ("daoju");
		Assert.Equal (0, env.getItem (1).count);
	}

	[Fact]
	public void NextAfterAStagesLastLevelGoesToTheLevelListWhileTheNextStageIsLocked ()
	{
		// Finishing stage 1's tenth level and clicking Next sets stage 2, level 1. With that stage
		// locked it shows the level list and spends no energy.
		Play (1, 10);
		Finish ();
		Click ("Next");
		Host.Frames (2);
		Assert.Equal (new[] { 2, 1, 10 }, new[] { env.Scene, env.Lv, env.Power });
		Assert.Equal ("GameList", Application.loadedLevelName);
	}

	[Fact]
	public void TheCountdownHoldsWhileTheFreezeBoosterRuns ()
	{
		// Booster 3 stops the countdown: 90 frames after its use the timer still reads 02:00, and
		// it drops to 01:59 only after 390 frames more.
		Play (item: 3);
		env.buyItem (3);
		Host.Touch (600, 240);
		Click ("daoju");
		Host.Frames (90);
		Assert.Equal ("02:00", Text ("TimeTecorder"));
		Host.Frames (390);
		Assert.Equal ("01:59", Text ("TimeTecorder"));
	}
}
