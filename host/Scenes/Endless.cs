using UnityEngine;

public static partial class Scenes
{
	// The endless mode: a level (GameController with isEndless, the game page with the metres, the pages) whose start
	// stands in the scene; EndlessManager lays the level pieces after it. The tips and the checkout show the distance
	// icon (ee), and the checkout carries NGUIEndlessMode's buttons: the rank (Rank_Dialog, hidden until asked), play
	// again (through the character page) and back to the menu.
	static void Endless ()
	{
		GameObject gamePage = GamePage ();
		UILabel meter = Label ("meter", gamePage);
		EndlessManager manager = Add<EndlessManager> (Obj ("EndlessManager"));
		manager.meter = meter;
		GameController game = Controller (false);
		game.isEndless = true;
		Transform s = Instance ("Scenes/1/S");
		game.Start_Platform = s;
		game.Start_Position = s.Find ("start");
		manager.start = s.GetComponentInChildren<PlatForm> ();

		GameObject root = Obj ("UI Root");
		PlayingButtonListenner ui = Pages (root, gamePage, game.replay);
		game.ui = ui;
		ui.ee = Add<UISprite> (Obj ("icon", Find ("TipsPage")));
		GameObject checkout = ui.check.gameObject;
		ui.check.ee = Add<UISprite> (Obj ("icon", checkout));
		foreach (string b in new[] { "Rank_Button", "Play_Button", "back_to_main" })
			Button (b, checkout);
		GameObject rank = Obj ("Rank_Dialog", root, false);
		Button ("Rank_Quit", rank);
		Add<NGUIEndlessMode> (checkout).Rank_Dialog = rank;
	}
}
