using UnityEngine;

public static partial class Scenes
{
	// A level: GameController (with FingerListenner) builds the course and the player from Resources in its Awake, so
	// what the player's and the level's scripts reach there (the guide that shows while the guide is on, the replay
	// recorder) is made before it. PlayingButtonListenner on the UI root drives the pages, made before it. The low
	// tier has only the pause page and the fade to black.
	static void Playing (bool low)
	{
		GameObject gamePage = low ? null : GamePage ();
		GameController game = Controller (low);
		Add<Test> (Obj ("Test"));
		GameObject buttons = Obj ("ButtonController");
		ButtonController pad = Add<ButtonController> (buttons);
		pad.left = Obj ("left", buttons);
		pad.right = Obj ("right", buttons);
		pad.jump = Obj ("jump", buttons);
		pad.crouch = Obj ("crouch", buttons);
		GameObject root = Obj ("UI Root");
		PlayingButtonListenner ui;
		if (low) {
			Button ("Pause", root);
			GameObject pause = Obj ("pause", root, false);
			Button ("Resume", pause);
			Button ("Quit", pause);
			GameObject black = Obj ("black", root);
			Add<UISprite> (black);
			FadeOut fade = Add<FadeOut> (black);
			fade.game = game;
			fade.enabled = false;
			ui = Add<PlayingButtonListenner> (root);
			ui.pause = pause;
			ui.black = fade;
		} else
			ui = Pages (root, gamePage, game.replay);
		game.ui = ui;
	}

	// What a level's GameController reaches in its Awake (the contact messages, the camera, the replay recorder, the
	// face), then GameController with FingerListenner and its managers.
	static GameController Controller (bool low)
	{
		Common ();
		Add<Contacts> (Obj ("Contacts"));
		GameObject view = Obj ("Main Camera");
		view.tag = "MainCamera";
		Add<Camera> (view);
		Add<SmoothFollow> (view);
		Add<Camera> (Obj ("uiCamera"));
		ReplayController replay = Add<ReplayController> (Obj ("ReplayController"));
		GameObject expression = Obj ("expression", null, false);
		Add<MeshRenderer> (expression);
		Expression face = Add<Expression> (expression);
		face.a = 0.3f;
		face.b = 1;
		face.c = 1.5f;
		GameObject controller = Obj ("GameController");
		GameController game = Add<GameController> (controller);
		Add<FingerListenner> (controller);
		game.low = low;
		game.replay = replay;
		game.e = new[] { expression };
		game.cp = Add<CPManager> (Obj ("CPManager"));
		game.check_manager = Add<CheckManager> (Obj ("CheckManager"));
		game.follow_background = Add<FollowBackground> (Obj ("sky"));
		return game;
	}

	// The time, the lives (life_01 to life_10), the booster button and the pause button; the swipe guide.
	static GameObject GamePage ()
	{
		GameObject page = Obj ("GamePage");
		Label ("TimeTecorder", page);
		for (int i = 1; i <= 10; i++) {
			GameObject life = Obj ("life_" + i.ToString ("00"), page);
			Add<UISprite> (life);
			Add<TweenAlpha> (life).enabled = false;
		}
		GameObject daoju = Button ("daoju", page);
		Add<UISprite> (daoju);
		Add<UISprite> (Obj ("daoju_icon", daoju));
		Button ("Pause", page);
		GameObject guide = Obj ("yindao", page);
		Add<UIAnchor> (Obj ("hand", guide));
		Add<yindao> (guide);
		return page;
	}

	static PlayingButtonListenner Pages (GameObject root, GameObject gamePage, ReplayController replay)
	{
		GameObject tips = Obj ("TipsPage");
		UILabel title = Label ("name_text", tips), target = Label ("best_time_text", tips);
		GameObject settings = Obj ("SettingsPage");
		foreach (string b in new[] { "Restart_Button", "Resume_Button", "Quit_Button", "Invert_Button", "Help_Button" })
			Button (b, settings);
		Label ("Invert_Text", settings);
		GameObject help = Obj ("HelpPage");
		Button ("help_close", help);
		GameObject replayPage = Obj ("ReplayPage");
		foreach (string b in new[] { "Replay_Close", "Replay_Switch_Off", "Replay_Pause" })
			Button (b, replayPage);
		replay.slider = Add<UISlider> (Obj ("Replay_Slider", replayPage));
		Add<BoxCollider> (replay.slider.gameObject);
		replay.play = Obj ("play", replayPage);
		replay.stop = Obj ("stop", replayPage);

		CheckoutPage check = Checkout ("Restart", "Next", "Back", "ItemShopOpen");
		GameObject checkout = check.gameObject;

		GameObject revive = Obj ("ResurrectionPage");
		Button ("Resurrection_Yes", revive);
		Button ("Resurrection_No", revive);
		GameObject unlock = Obj ("unlock_tips");
		Button ("unlock_scene_yes", unlock);
		GameObject rate = Obj ("RatePage");
		Button ("Rate_Open", rate);
		Button ("Rate_Close", rate);
		GameObject last = Obj ("last_level");
		Button ("End_Complete", last);
		GameObject information = Obj ("item_information");
		ItemInformation info = Add<ItemInformation> (information);
		info.information = Label ("information", information);
		info.name = Label ("item_name", information);
		info.icon = Add<UISprite> (Obj ("icon", information));
		Button ("item_tips_ok", information);
		GameObject itemShop = Obj ("ItemShop", null, false);
		Button ("ItemShop_Close", itemShop);
		GameObject shop = Shop ();

		foreach (GameObject page in new[] { tips, gamePage, settings, help, replayPage, checkout, revive, unlock, rate, last, information, itemShop, shop })
			page.transform.parent = root.transform;
		UILabel spent = Label ("koutili", root, "-1");
		Add<UIAnchor> (spent.gameObject);
		dispear koutili = Add<dispear> (spent.gameObject);
		koutili.enabled = false;
		PlayingButtonListenner ui = Add<PlayingButtonListenner> (root);
		ui.name_text = title;
		ui.best_time_text = target;
		ui.check = check;
		check.ui = ui;
		ui.resurrection = Add<NGUIResurrectionPage> (revive);
		ui.transitionPage = Fade<NGUITransitionPage> (root, "TransitionPage");
		ui.back_page = Fade<NGUIBackPage> (root, "BackPage");
		ui.transitionPage.tt = ui.transitionPage.GetComponent<TweenAlpha> ();
		ui.back_page.tt = ui.back_page.GetComponent<TweenAlpha> ();
		ui.daoju = Find ("daoju").GetComponent<UISprite> ();
		ui.daoju_icon = Find ("daoju_icon").GetComponent<UISprite> ();
		ui.koutili = koutili;
		ui.unlock_tips = unlock;
		ui.unlock_text = Label ("unlock_text", unlock);
		ui.unlock_text2 = Label ("unlock_text2", unlock);
		ui.RatePage = rate;
		ui.HelpPage = help;
		ui.last_level = last;
		ui.item_information = info;
		ui.ItemShop = itemShop;
		ui.y = checkout.GetComponentInChildren<yindaodaoju> ();
		ui.shop = shop;
		ui.cash = Find ("tab_cash").GetComponent<ShopOpen> ();
		ui.diamond = Find ("tab_diamond").GetComponent<ShopOpen> ();
		ui.power = Find ("tab_power").GetComponent<ShopOpen> ();
		return ui;
	}

	// The checkout: its labels, the win and failed marks, three star slots (star_a_n plays "Day1" when it shows), the
	// buttons and the booster guide.
	static CheckoutPage Checkout (params string[] buttons)
	{
		GameObject checkout = Obj ("CheckoutPage");
		foreach (string l in new[] { "coin_text", "time_text", "end_text" })
			Label (l, checkout);
		Obj ("win", checkout);
		Obj ("failed", checkout);
		for (int i = 1; i <= 3; i++) {
			GameObject slot = Obj ("slot_" + i, checkout);
			GameObject star = Obj ("star_a_" + i, slot);
			Add<UISprite> (star);
			Add<UIAnchor> (star);
			Prefabs.Clip (Add<Animation> (star), "Day1");
			Add<UISprite> (Obj ("star_b_" + i, slot));
		}
		foreach (string b in buttons)
			Button (b, checkout);
		Add<yindaodaoju> (Obj ("daoju_guide", checkout));
		CheckoutPage check = Add<CheckoutPage> (checkout);
		check.time2 = Label ("time_title", checkout);
		return check;
	}

	// A full-screen fade (a sprite and its TweenAlpha) that plays while its page script is enabled.
	static T Fade<T> (GameObject root, string name) where T : MonoBehaviour
	{
		GameObject page = Obj (name, root);
		Add<UISprite> (page);
		Add<TweenAlpha> (page).enabled = false;
		T script = Add<T> (page);
		script.enabled = false;
		return script;
	}
}
