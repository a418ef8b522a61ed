/*
 * Runs the in-game UI of a run. Awake finds the settings, replay, game and tips pages and reads
 * the shared MyEnvironment state and the scene's GameController. The methods then open and close
 * those pages as play moves through pause, resurrection, failure, win and restart. Three
 * GameController flags choose the behaviour: low uses only a small pause panel, freshman runs a
 * tutorial with its own buttons, and isEndless drops the countdown and the scene-unlock events.
 * ButtonClick and LateUpdate check open overlays in a fixed order, so the top-most page handles a
 * click or the Escape key first.
 */
using System;
using System.Collections;
using Privedex.Constant;
using Jalrinor.Cs;
using Jalrinor.Scenes;
using Jalrinor.UI;
using UnityEngine;

public class PlayingButtonListenner : UIButtonListenner
{
		public Jalrinor.Scenes.SceneManager scenemanager;
		public UILabel name_text;
		public UILabel best_time_text;
		public UISprite ee;
		/// <summary>
		/// Found by name in Awake; its low, freshman and isEndless flags decide which branch nearly
		/// every method takes.
		/// </summary>
		private GameController game;
		private GameObject Settings;
		private GameObject Replay;
		private GameObject Game;
		private GameObject Tips;
		/// <summary>
		/// Looked up only when the game is neither freshman nor low, and setTime returns early in
		/// those modes (and in endless), so it is never read while null.
		/// </summary>
		private UILabel time_recorder;
		private UILabel invert_text;
		public FadeOut black;
		public GameObject pause;
		private GameObject cup;
		public NGUIBackPage back_page;
		public CheckoutPage check;
		private MyEnvironment environment;
		public NGUIResurrectionPage resurrection;
		public UISprite daoju;
		public UISprite daoju_icon;
		public MyAchievement achievement;
		public dispear koutili;
		/// <summary>
		/// True from a paid restart until LateUpdate sees koutili.enabled go false; while it is
		/// set, ButtonClick swallows every click.
		/// </summary>
		private bool is_restart;
		public NGUITransitionPage transitionPage;
		public GameObject unlock_tips;
		public UILabel unlock_text;
		public UILabel unlock_text2;
		public GameObject RatePage;
		public GameObject HelpPage;
		public GameObject endTips;
		public GameObject notifacation;
		public GameObject last_level;
		public ItemInformation item_information;
		public GameObject ItemShop;
		public yindaodaoju y;
		/// <summary>
		/// Ten icon slots filled by find from children whose names contain "life_"; initLife2
		/// treats slots 0-4 and 5-9 as two rows of five.
		/// </summary>
		private GameObject[] lifes;
		private Color invert_text_color = new Color (0, 0.77254903f, 0.9764706f);
		/// <summary>
		/// Stays -1 until setLife or initLife runs; si uses it as a 1-based slot number.
		/// </summary>
		private int life = -1;

		public void ShowRate ()
		{
				GGManager.Log ("showrate");
		}
	
		/// <summary>
		/// Each call adds 500 diamonds and 5000 cash, so the reward is granted every time the page
		/// is shown.
		/// </summary>
		public void ShowLast ()
		{
				last_level.SetActiveRecursively (true);
				environment.Diamond += 500;
				environment.Cash += 5000;
		}

		public void HideLast ()
		{
				last_level.SetActiveRecursively (false);
		}
	
		/// <summary>
		/// Help opens only from the settings page, so the feature view comes back only if settings
		/// are still showing.
		/// </summary>
		private void CloseHelp ()
		{
				if (HelpPage) {
						HelpPage.SetActiveRecursively (false);
						if (Settings.active) {
								testAndroid.showFeatureview ();
						}
				}
		}
		private void ShowHelp ()
		{
				if (HelpPage) {
						HelpPage.SetActiveRecursively (true);
						testAndroid.hideFeatureview ();
				}
		}
		private void CloseRate ()
		{
				if (RatePage) {
						RatePage.SetActiveRecursively (false);
				}
		}

		/// <summary>
		/// Subscribed in Awake only outside endless mode; the tip stays up until unlock_scene_yes
		/// or Escape hides it.
		/// </summary>
		private void OnSceneUnlock (int scene)
		{
				unlock_text.text = "你已经收集 " + environment.Star;
				unlock_text2.text = "场景 " + scene + " 已经解锁";
				unlock_tips.SetActiveRecursively (true);
		}

		public override void Awake ()
		{
				base.Awake ();
				scenemanager = SceneManager.GetInstance ();
				Settings = GameObject.Find ("SettingsPage");
				Replay = GameObject.Find ("ReplayPage");
				Game = GameObject.Find ("GamePage");
				Tips = GameObject.Find ("TipsPage");
				lifes = new GameObject[10];
				environment = MyEnvironment.GetInstance ();
				GGManager.OperationMain ();
				game = GameObject.Find ("GameController").GetComponent<GameController> ();
				if (!game.freshman && !game.low) {
						time_recorder = GameObject.Find ("TimeTecorder").GetComponent<UILabel> ();
				}
				// In low mode none of the pages below are touched and lifes is never filled.
				if (!game.low) {
						find (transform);
						if (!game.freshman) {
								daoju_icon.spriteName = environment.getItem (environment.Item).icon;
								invert_text = GameObject.Find ("Invert_Text").GetComponent<UILabel> ();
								if (item_information != null)
										item_information.gameObject.SetActiveRecursively (false);
								// OnDestroy unsubscribes under the same isEndless test, so the two
								// places must change together.
								if (!game.isEndless)
										environment.onSceneUnlock += this.OnSceneUnlock;
								else
										ee.spriteName = "mishutubiao";
								unlock_tips.SetActiveRecursively (false);
								// Only the value 1 gets the white label and every other value gets
								// the coloured one, the same rule ButtonClick uses after a toggle.
								if (environment.Invert == 1) {
										invert_text.color = new Color (1f, 1f, 1f);
										invert_text.text = "关";
								} else {
										invert_text.color = invert_text_color;
										invert_text.text = "开";
								}
								// Every page starts hidden except the tips page, which ShowTips
								// opens last.
								closeShop ();
								resurrection.gameObject.SetActiveRecursively (false);
								CloseSettings ();
								CloseReplay ();
								CloseHelp ();
								HideLast ();
						} else {
								endTips.SetActiveRecursively (false);
								notifacation.SetActiveRecursively (false);
						}
						CloseRate ();
						CloseGame ();
						CloseCheckout ();
						ShowTips ();
				}
		}
	
		/// <summary>
		/// Fades the icon for the current life from opaque to clear; life must already be 1 to 10
		/// because slot life-1 is read unchecked, e.g. life 3 fades lifes[2].
		/// </summary>
		public void si ()
		{
				if (game.freshman || game.low)
						return;
				TweenAlpha t = lifes [life - 1].GetComponent<TweenAlpha> ();
				t.from = 1;
				t.to = 0;
				t.ResetToBeginning ();
				t.enabled = true;
		}
	
		/// <summary>
		/// Fades the first slot back in; unlike si it has no mode guard, so it depends on find
		/// having filled lifes[0].
		/// </summary>
		public void huo ()
		{
				TweenAlpha t = lifes [0].GetComponent<TweenAlpha> ();
				t.from = 0;
				t.to = 1;
				t.ResetToBeginning ();
				t.enabled = true;
		}

		/// <summary>
		/// Activates a subtree node by node so that some nodes can be left alone: life icons, which
		/// initLife2 handles, and the item button when it can't be used. The recursion stops at a
		/// skipped node, so its children stay as they were too.
		/// </summary>
		private void toggleNotifyGame (Transform t)
		{
				if (t.name.Contains ("life_"))
						return;
				if (daoju != null) {
						if (t == daoju.transform) {
								// In endless mode, item 3 never shows its button.
								if (environment.Item == 3 && game.isEndless) {
										return;
								}
						}
						if (t == daoju.transform) {
								// The button shows only when an item is left and item_time is 0;
								// e.g. count 2 with item_time 0 shows it, while count 0 keeps it
								// hidden.
								if (!(game.item.count > 0 && game.item_time == 0))
										return;
						}
				}
				t.gameObject.active = true;
				for (int i=0; i<t.GetChildCount(); i++) {
						toggleNotifyGame (t.GetChild (i));
				}
		}

		/// <summary>
		/// Reads isEndless again, so the flag must still match its value at Awake for the handler
		/// to be removed.
		/// </summary>
		public override void OnDestroy ()
		{
				base.OnDestroy ();
				if (!game.isEndless)
						environment.onSceneUnlock -= this.OnSceneUnlock;
		}
		/// <summary>
		/// Walks the hierarchy depth-first and stores each "life_" node by the number in the last
		/// two characters of its name, e.g. "life_07" goes to lifes[6]. The suffix must be two
		/// digits from 01 to 10, or int.Parse throws or the index falls outside the array.
		/// </summary>
		public void find (Transform t)
		{
				for (int i=0; i<t.GetChildCount(); i++) {
						find (t.GetChild (i));
				}
				if (t.name.Contains ("life_")) {
			
						int index = int.Parse (t.name.Substring (t.name.Length - 2));
						lifes [index - 1] = t.gameObject;
				}
		}

		/// <summary>
		/// With no power, this opens the power page of the shop instead. Otherwise it spends one
		/// power and enables koutili, and LateUpdate performs the actual restart later.
		/// </summary>
		public void restart ()
		{
				if (environment.Power <= 0) {
						power.open ();
						toggleNotify (shop);
						FlurryLogger.Instance.Shop_Open ("Powerless");
				} else {
						environment.Power -= 1;
						is_restart = true;
						koutili.enabled = true;
				}
		}

		public void lowDie ()
		{
				black.enabled = true;
		}
	
		public void showShop ()
		{
				// A resurrection_times of 1 opens the cash page; any other count opens the diamond
				// page.
				if (game.resurrection_times == 1) {
						cash.open ();
				} else {
						diamond.open ();
				}
				FlurryLogger.Instance.Shop_Open ("Revive");
				toggleNotify (shop);
		}
	
		public void showResurrection ()
		{
				resurrection.show ();
				CloseGame ();
				// Every settings open and close in this class is paired with one game.pause()
				// call; if settings are open, that call has already been made, so closing them is
				// enough.
				if (Settings.active) {
						CloseSettings ();
				} else {
						game.pause ();
				}
		}
	
		public void ShowReplay (bool isshow)
		{
				Replay.SetActiveRecursively (isshow);
				// Hiding the replay goes through ShowGame, which also refreshes the life icons and
				// the item button.
				if (isshow)
						Game.SetActiveRecursively (!isshow);
								else
										ShowGame ();
				if (Settings.active) {

						CloseSettings ();
						game.pause ();
				}
		}

		/// <summary>
		/// Formats seconds as mm:ss, e.g. 125 gives minute 2, second 5 and "02:05". A value of 0
		/// shows the timeout text in red, and 1 to 5 seconds also turn the label red.
		/// </summary>
		public void setTime (int t)
		{
				if (game.isEndless || game.freshman || game.low)
						return;
				if (t == 0) {
						time_recorder.text = "时间到";
						time_recorder.color = new Color (1.0f, 0, 0);
						return;
				}
				time_recorder.color = new Color (1.0f, 1.0f, 1.0f);
				int second = t % 60;
				int minute = (int)Mathf.Floor (t / 60);
				string mi = "" + minute;
				string se = "" + second;
				if (minute < 10)
						mi = "0" + minute;
				if (second < 10)
						se = "0" + second;
				time_recorder.text = mi + ":" + se;
				if (t <= 5) {
						time_recorder.color = new Color (1.0f, 0, 0);
				}
		}

		/// <summary>
		/// Only records the count that si uses; no icon changes here.
		/// </summary>
		public void setLife (int n)
		{
				if (game.freshman)
						return;
				if (n == life)
						return;
				life = n;
		
		}
	
		/// <summary>
		/// Resets only the first row of five icons to white and stops their fades; slots 5 to 9
		/// keep their state.
		/// </summary>
		public void initLife (int n)
		{
				if (game.freshman)
						return;
				life = n;	
				for (int i=0; i<5; i++) {
						lifes [i].GetComponent<UISprite> ().color = Color.white;
						lifes [i].GetComponent<TweenAlpha> ().enabled = false;
				}
		}
	
		/// <summary>
		/// Shows n first-row icons and hides the rest. In the second row it hides n slots from slot
		/// 5, then shows game.c.life slots from slot 5. ShowGame passes n equal to game.c.life, so
		/// with 3, slots 0-2 and 5-7 end up active, 3-4 hidden and 8-9 untouched. Values above 5
		/// would index past the ten slots.
		/// </summary>
		public void initLife2 (int n)
		{
				if (game.freshman)
						return;
				for (int i=0; i<n; i++) {
						lifes [i].active = true;
				}
				for (int i=n; i<5; i++) {
						lifes [i].active = false;
				}
				for (int i=5; i<5+n; i++) {
						lifes [i].active = false;
				}
				for (int i=5; i<game.c.life+5; i++) {
						lifes [i].active = true;
				}

		}
	
		public void CloseCheckout ()
		{
				check.gameObject.SetActiveRecursively (false);
				testAndroid.hideFeatureview ();
		}
	
		public void ShowBackPage ()
		{
				// A failed player, or one with lives left, gets the back page; otherwise the
				// resurrection offer is shown first.
				if (game.playerController.failed || game.life > 0) {
						back_page.enabled = true;
				} else {
						showResurrection ();
				}
		}
	
		public void ShowCheckout ()
		{
				// check.show runs even when ShowBackPage chose the resurrection offer.
				ShowBackPage ();
				check.show ();
		}
	
		public void CloseReplay ()
		{
				Replay.SetActiveRecursively (false);
		}
	
		public void ShowReplay ()
		{
				Replay.SetActiveRecursively (true);
		}

		public void CloseGame ()
		{
				Game.SetActiveRecursively (false);
		}

		public void ShowGame ()
		{
		
				// The tutorial page is activated whole. Otherwise lives and the item icon are
				// synced first, then toggleNotifyGame activates the page while skipping hidden
				// parts.
				if (game.freshman)
						Game.SetActiveRecursively (true);
				else {
						initLife2 (game.c.life);
						if (!daoju_icon.spriteName.Equals (game.item.icon))
								daoju_icon.spriteName = game.item.icon;
						toggleNotifyGame (Game.transform);
				}
		}
	
		public void CloseTips ()
		{
				Tips.SetActiveRecursively (false);
		}
	
		/// <summary>
		/// The title depends on the mode; in level mode the limit comes from target_time, e.g. 90
		/// seconds shows 01:30.
		/// </summary>
		public void ShowTips ()
		{
				GGManager.OperationObject (Tips);
				Tips.SetActiveRecursively (true);
				if (game.freshman) {
						name_text.text = "欢迎来到酷跑!";
				} else if (game.isEndless) {
						name_text.text = "无尽模式!";
						best_time_text.text = "最好的记录:" + environment.Endless_Meter + "米";
				} else {
						name_text.text = "关卡 " + environment.Scene + " - " + environment.Lv;

						int time = environment.getCurrentLevel ().target_time;
						int m = time / 60;
						int s = time % 60;
						string minutes = (m < 10) ? "0" + m : "" + m;
						string seconds = (s < 10) ? "0" + s : "" + s;
						best_time_text.text = "时间限制 " + minutes + ":" + seconds;
				}
		}
	
		/// <summary>
		/// Low mode uses the small pause panel in place of the settings page; ShowSettings makes
		/// the same choice.
		/// </summary>
		public void CloseSettings ()
		{
				testAndroid.hideFeatureview ();
				if (game.low)
						pause.SetActiveRecursively (false);
				else
						Settings.SetActiveRecursively (false);
		}

		public void ShowSettings ()
		{
				GGManager.showAD (4);
				testAndroid.showFeatureview ();
				if (game.low)
						pause.SetActiveRecursively (true);
				else
						Settings.SetActiveRecursively (true);
		}
	
		/// <summary>
		/// A pending restart is handled before anything else; after that, Escape closes the
		/// top-most open overlay.
		/// </summary>
		private void LateUpdate ()
		{
				if (is_restart) {
						// Pages are reset and the game restarted only once koutili.enabled has
						// gone false again.
						if (!koutili.enabled) {
								is_restart = false;
								CloseSettings ();
								CloseGame ();
								CloseCheckout ();
								ShowTips ();
								game.gameRestart ();
						}
				} else {
						if (game.freshman)
								return;
						// An open ad takes the Escape press before any page does.
						if (Input.GetKeyDown (KeyCode.Escape) && testAndroid.isAdsShowing ()) {
								testAndroid.hideAds ();
								return;
						}
						if (!game.low) {
								if (game.isReplay) {
										if (Input.GetKeyDown (KeyCode.Escape)) {
												game.replayClose ();
										}
								} else {
										// The chain below follows the stacking order: rate, unlock
										// tip, shop, resurrection, checkout with its own item
										// panels, help, and finally the settings toggle.
										if (Input.GetKeyDown (KeyCode.Escape)) {
												if (RatePage.active) {
														CloseRate ();
												} else if (unlock_tips.active) {
														unlock_tips.gameObject.SetActiveRecursively (false);
												} else if (shop.active) {
														shop.gameObject.SetActiveRecursively (false);
														if (check.gameObject.active)
																testAndroid.showFeatureview ();
												} else if (resurrection.gameObject.active) {
														// Escape on the resurrection offer counts as
														// declining it, like Resurrection_No.
														game.pause ();
														fail ();
												} else if (check.gameObject.active) {
														if (item_information.gameObject.active) {
																item_information.gameObject.SetActiveRecursively (false);
														} else if (ItemShop.active) {
																ItemShop.SetActiveRecursively (false);
														} else
																game.quit ();
												} else if (HelpPage.active) {
														CloseHelp ();
												} else {
														game.pause ();
														if (Settings.active) {
																CloseSettings ();
														} else {
																ShowSettings ();
														}
												}
										}
								}
						} else {
								if (Input.GetKeyDown (KeyCode.Escape)) {
										if (pause.active) {
												CloseSettings ();
										} else {
												ShowSettings ();
										}
										game.pause ();
								}
						}
				}
		}
	
		/// <summary>
		/// Endless mode ends the endless manager and may ask for a rating when endless_manager.me
		/// is 200 or more; level mode plays the fail sound and logs the failure. Both modes then
		/// hide the offer and game page, fail the player and show checkout.
		/// </summary>
		private void fail ()
		{
				GGManager.showAD (1);
				GGManager.Log ("游戏失败");
				if (game.isEndless) {
						game.endless_manager.over ();
						if (!environment.rate && game.endless_manager.me >= 200) {
								ShowRate ();
						}
				} else {
						game.audio.Fail ();
						FlurryLogger.Instance.Level_Play_Failed (environment.game_days, environment.nLevel);
				}
				resurrection.gameObject.SetActiveRecursively (false);
				Game.SetActiveRecursively (false);
				// Runs before ShowCheckout, whose ShowBackPage reads playerController.failed.
				game.playerController.fail ();
				ShowCheckout ();
		}
	
		public void Win ()
		{
				GGManager.showAD (2);
				GGManager.Log ("游戏完成");
				Game.SetActiveRecursively (false);
				// ShowRate only writes a log line.
				if (!environment.rate && environment.Lv == 3)
						ShowRate ();
				// Finishing level 10 of scene 4 shows the last-level page, with its reward,
				// instead of checkout.
				if (environment.Lv == 10 && environment.Scene == 4) {
						ShowLast ();
				} else {
						ShowCheckout ();
				}
		}

		public void showEndTips ()
		{
				endTips.SetActiveRecursively (true);
		}
	
	
		/// <summary>
		/// In the tutorial ending, confirming the end tips opens the notification prompt; either
		/// answer hides it and reveals check.next.
		/// </summary>
		public void hideEndTips ()
		{
				endTips.SetActiveRecursively (false);
				showNotifacation ();
		}
	
		public void showNotifacation ()
		{
				notifacation.SetActiveRecursively (true);
		}
	
		public void hideNotifacation ()
		{
				notifacation.SetActiveRecursively (false);
				check.next.SetActiveRecursively (true);
		}

		/// <summary>
		/// Returns true when the click is handled here. Buttons are matched mostly by name
		/// substring, so order matters: e.g. Restart_Button is caught by the settings block before
		/// the general Restart check.
		/// </summary>
		public override bool ButtonClick (UIEvent button)
		{
				if (is_restart) {
						return true;
				}
				// Low mode handles only Pause, Resume and Quit, and reports every click as
				// handled.
				if (game.low) {
						if (button.name.Contains ("Pause")) {
								if (pause.active) {
										CloseSettings ();
								} else {
										ShowSettings ();
								}
								game.pause ();
						}
						if (button.name.Contains ("Resume")) {
								CloseSettings ();
								game.pause ();
						}
						if (button.name.Contains ("Quit")) {
								game.quit ();
						}
						return true;
				}
				if (game.freshman) {
						if (button.name.Equals ("end_tips_confirm")) {
								hideEndTips ();
						} else
						if (button.name.Equals ("Notifacation_off")) {
								hideNotifacation ();
						} else
						if (button.name.Equals ("Notifacation_on")) {
								hideNotifacation ();
								environment.Notifacation = true;
						} else
						if (button.name.Equals ("Skip")) {
								game.Win ();
						} else {
								// Any other tutorial button leaves through the Loading scene with
								// GameList as its target.
								Hashtable data = new Hashtable ();
								data.Add ("Scene", "GameList");
								scenemanager.SetSceneParams ("Loading", data);
								Application.LoadLevel ("Loading");
						}
						return true;
				}
				if (button.name.Contains ("End_Complete")) {
						Hashtable data = new Hashtable ();
						data.Add ("Scene", "Main");
						scenemanager.SetSceneParams ("Loading", data);
						Application.LoadLevel ("Loading");
						return true;
				}
				if (button.name.Contains ("unlock_scene_yes")) {
						unlock_tips.SetActiveRecursively (false);
						return true;
				}
				if (button.name.Contains ("Rate")) {
						if (button.name.Contains ("Open")) {
								testAndroid.Rate ();
						}
						CloseRate ();
						return true;
				}
				if (button.name.Contains ("Resurrection_No")) {
						fail ();
						game.pause ();
						return true;
				}
				if (button.name.Contains ("Resurrection_Yes")) {
						// A successful purchase resumes play from the offer; otherwise the shop
						// opens so the player can top up.
						if (resurrection.buy ()) {
								resurrection.gameObject.SetActiveRecursively (false);
								game.resurrection ();
								ShowGame ();
								game.pause ();
						} else {
								showShop ();
						}
						return true;
				}
				if (button.name.Contains ("shop_quit")) {

						shop.gameObject.SetActiveRecursively (false);
						if (check.gameObject.active)
								testAndroid.showFeatureview ();
						return true;
				}
				if (button.name.Contains ("ItemShopOpen")) {
						ItemShop.SetActiveRecursively (true);
						if (y != null) {
								Destroy (y.gameObject);
								environment.Yindaodaoju ();
						}
						return true;
				}
				if (button.name.Contains ("ItemShop_Close")) {
						ItemShop.SetActiveRecursively (false);
						return true;
				}
				if (button.name.Contains ("shop_buy_diamond")) {
						NGUIDiamondItem i = button.transform.parent.GetComponent<NGUIDiamondItem> ();
						i.buy ();
						return true;
				}
				if (button.name.Contains ("shop_buy_coin")) {
						NGUICoinItem i = button.transform.parent.GetComponent<NGUICoinItem> ();
						if (!i.buy ()) {
								diamond.choose ();
						}
						return true;
				}
				if (button.name.Contains ("shop_buy_power")) {
						if (!environment.buyPower ()) {
								diamond.choose ();
						}
						return true;
				}
				if (button.name.Contains ("shop_buy_max_power")) {
						environment.buyMaxPower ();
						testAndroid.purchase (0);
						return true;
				}
				if (button.name.Contains ("help_close")) {
						CloseHelp ();
						return true;
				}
				// While settings are open every click is consumed, so buttons under the page do
				// nothing.
				if ((Settings!=null)&&Settings.active) {
						if (button.name.Equals ("Restart_Button")) {
								koutili.a.container = button.gameObject;
								restart ();
						} else if (button.name.Equals ("Resume_Button")) {
								CloseSettings ();
								game.pause ();
						} else if (button.name.Equals ("Quit_Button")) {
								GGManager.showAD (10);
								game.quit ();
						} else if (button.name.Equals ("Invert_Button")) {
								// Flipping the sign switches between 1 and -1; the label follows
								// the same rule as in Awake.
								environment.Invert *= -1;
								if (environment.Invert == 1) {
										invert_text.color = new Color (1f, 1f, 1f);
										invert_text.text = "关";
								} else {
										invert_text.color = invert_text_color;
										invert_text.text = "开";
								}

						} else if (button.name.Equals ("Help_Button")) {
								ShowHelp ();
						}
						return true;
				}
				if (game.isReplay) {
						// During a replay, only buttons with "Replay" in their name are handled;
						// all others return false.
						if (!button.name.Contains ("Replay"))
								return false;
						if (button.name.Contains ("Close")) {
								game.replayClose ();
						} else if (button.name.Contains ("Replay_Switch_Off")) {
								game.replayClose ();
								game.replaySwitchChange ();
						} else if (button.name.Contains ("Pause")) {
								game.replay.changePause ();
						}
						return true;
				}
				if (button.name.Contains ("daoju")) {
						game.useItem ();
						return true;
				}
				if (button.name.Contains ("Restart") || button.name.Contains ("Retry")) {
						restart ();
						koutili.a.container = button.gameObject;
						return true;
				}
				if (button.name.Contains ("Next")) {
						if (environment.Power <= 0) {
								power.open ();
								toggleNotify (shop);
								FlurryLogger.Instance.Shop_Open ("Powerless");
						} else
								game.next ();
						return true;
				}
				if (button.name.Contains ("Pause")) {
						ShowSettings ();
						game.pause ();
						return true;
				}
				// Back does not return, so the checks below still run for the same button.
				if (button.name.Contains ("Back")) {
						game.quit();
				}
				// Item buttons carry NGUIItem themselves, while buy_item is a child of one and
				// reads its parent's component.
				if (button.GetComponent<NGUIItem>() != null) {
						button.GetComponent<NGUIItem>().choose();
						return true;
				}
				if (button.name.Equals ("buy_item")) {
						if (!button.transform.parent.GetComponent<NGUIItem>().buy()) {
								cash.open();
								toggleNotify(shop);
								FlurryLogger.Instance.Shop_Open("BuyItem");
						} else {
								SingletonScript<AudioManager>.Instance.Buybooster();
								button.transform.parent.GetComponent<NGUIItem>().choose();
						}
						return true;
				}
				if (button.name.Contains ("item_information")) {
						item_information.show (button.transform.parent.GetComponent<NGUIItem> ().item);
						return true;
				}
				if (button.name.Contains ("item_tips_ok")) {
						item_information.gameObject.SetActiveRecursively (false);
						return true;
				}
				if (button.name.Contains ("shop_open")) {
						button.GetComponent<ShopOpen> ().open ();
						toggleNotify (shop);
						FlurryLogger.Instance.Shop_Open ("ClickShop");
						return true;
				}
				return false;
		}
}
