using UnityEngine;

public static partial class Scenes
{
	// The tutorial: a level in freshman mode. Its course stands in the scene (GameController loads only what it is not
	// given): the first stage's start, plain level and end, placed and chained as InitLevel places a loaded level, with
	// the gesture hints (TextTrigger) before the gap and after it for the TextController on GameController, and the
	// win point that "Skip" puts the player on. The game page holds the hint label, "Skip" and the swipe guide; the
	// pages are those freshman mode uses: the tips, the fade back, the checkout (only "Next", shown once the end tips
	// and the notification question are answered).
	static void Noviceguidance ()
	{
		GameObject gamePage = Obj ("GamePage");
		UILabel hint = Label ("gesture", gamePage);
		Button ("Skip", gamePage);
		GameObject guide = Obj ("yindao", gamePage);
		Add<UIAnchor> (Obj ("hand", guide));
		Add<yindao> (guide);
		GameController game = Controller (false);
		game.freshman = true;
		TextController text = Add<TextController> (game.gameObject);
		text.text = hint;

		Transform s = Instance ("Scenes/1/S"), lv = Instance ("Scenes/1/lv_1"), e = Instance ("Scenes/1/E");
		Attribute start = s.GetComponent<Attribute> (), level = lv.GetComponent<Attribute> ();
		lv.position = new Vector3 (-start.Length, 0, 0);
		e.position = lv.position + new Vector3 (-level.Length, 0, 0);
		e.parent = lv;
		s.GetComponentInChildren<PlatForm> ().next = level.start;
		level.end.next = e.GetComponentInChildren<PlatForm> ();
		game.Start_Platform = s;
		game.Start_Position = s.Find ("start");
		game.Level = lv.gameObject;
		game.End_Platform = e;
		game.win = e.Find ("finish");
		int[] hints = { 3, 4 };
		float[] at = { -5, -15 };
		for (int i = 0; i < hints.Length; i++) {
			GameObject trigger = Obj ("hint_" + hints [i], lv.gameObject);
			trigger.transform.localPosition = new Vector3 (at [i], 0, 0);
			BoxCollider box = Add<BoxCollider> (trigger);
			box.isTrigger = true;
			box.center = new Vector3 (0, 1.5f, 0);
			box.size = new Vector3 (0.4f, 4, 4);
			TextTrigger t = Add<TextTrigger> (trigger);
			t.num = hints [i];
			t.tc = text;
		}

		GameObject root = Obj ("UI Root");
		GameObject tips = Obj ("TipsPage", root);
		gamePage.transform.parent = root.transform;
		CheckoutPage check = Checkout ("Next");
		check.transform.parent = root.transform;
		GameObject end = Obj ("end_tips", root);
		Button ("end_tips_confirm", end);
		GameObject notice = Obj ("notifacation", root);
		Button ("Notifacation_on", notice);
		Button ("Notifacation_off", notice);
		PlayingButtonListenner ui = Add<PlayingButtonListenner> (root);
		ui.name_text = Label ("name_text", tips);
		ui.check = check;
		check.ui = ui;
		ui.back_page = Fade<NGUIBackPage> (root, "BackPage");
		ui.back_page.tt = ui.back_page.GetComponent<TweenAlpha> ();
		ui.endTips = end;
		ui.notifacation = notice;
		ui.y = check.GetComponentInChildren<yindaodaoju> ();
		game.ui = ui;
	}

	// A prefab placed in the scene.
	static Transform Instance (string path)
	{
		return ((GameObject)Object.Instantiate (Resources.Load (path))).transform;
	}
}
