/*
 * Builds the menu scene and holds helpers the other scene builders share. Main makes the shared
 * objects and then either the older menu or each page. It parents the pages under "UI Root" and
 * adds NGUIMainPage there, filling its fields with the pages and with objects it finds by name.
 * Shop returns its root for the caller to place, and Switch and OnOff give toggles the colliders
 * their clicks land on.
 */
using UnityEngine;

public static partial class Scenes
{
	// The menu: NGUIMainPage and its pages. The pages are made before the object that carries NGUIMainPage, so
	// their scripts wake first (the achievement items count their reminder before the page hides them).
	static void Main (bool older)
	{
		Common ();
		if (older) {
			OldMain ();
			return;
		}
		GameObject menu = Obj ("menu");
		Button ("level", menu);
		// Find looks up the "endless" button made on this line, so the lock mark becomes its
		// child.
		Add<EndlessLock> (Add<UISprite> (Button ("endless", menu)).gameObject);
		Add<EndlessLock2> (Obj ("endless_lock", Find ("endless")));
		Button ("Achievement", menu);
		Button ("Settings_Button", menu);
		Button ("Purchase_Button", menu);
		Button ("Gift_Button", menu);
		Add<MoreGameHongDian> (Obj ("hongdian", Button ("MoreGame_button", menu)));
		GameObject remind = Obj ("award_remind", menu);
		Label ("award_remind_text", remind);

		GameObject achievements = Obj ("AchievementPage");
		Button ("close_Achiecement", achievements);
		GameObject list = Obj ("list", achievements);
		Add<NGUIAchievementList> (list);
		for (int i = 1; i <= 27; i++)
			AchievementItem (list);

		GameObject settings = Obj ("settingpanel");
		foreach (string b in new[] { "Settings_Quit", "Help_button", "Credit_button" })
			Button (b, settings);
		string[] switches = { "sound", "notification", "replay", "invert" };
		for (int i = 0; i < switches.Length; i++)
			Add<NGUIRadioToggle> (OnOff (Button (switches [i], settings))).type = i;
		Switch (Obj ("voice", settings)).voice = true;
		// "Hlep" and "Credit" are made at the scene root and found again by name when the pages
		// are reparented.
		Button ("help_close", Obj ("Hlep"));
		Button ("credit_quit", Obj ("Credit"));

		GameObject daily = Obj ("DateAwardPage");
		Button ("DateAwardPage_Quit", daily);
		for (int i = 1; i <= 7; i++)
			DailyItem (daily, i);

		GameObject purchase = Obj ("PurchasePage");
		NGUIPurchase offer = Add<NGUIPurchase> (purchase);
		Button ("purchase_buy", purchase);
		Button ("purchase_quit", purchase);
		GameObject finish = Obj ("purchase_finish");
		Button ("purchase_finish_ok", finish);
		offer.purchase_finish = finish;

		GameObject tips = Obj ("endless_tips");
		Add<EndlessTips> (tips).text = Label ("text", tips, "Finish Scene 1 to unlock EndlessMode.");
		Button ("Tips_Ok", tips);

		GameObject exit = Obj ("Exitpanel");
		ExitPage exitPage = Add<ExitPage> (exit);
		// The yes button's anchor is t, and the no button's anchor is the only entry in tt.
		exitPage.t = Add<UIAnchor> (Button ("Exit_YES_button", exit));
		exitPage.tt = new[] { Add<UIAnchor> (Button ("Exit_NO_button", exit)) };

		GameObject shop = Shop ();

		GameObject root = Obj ("UI Root");
		// Each Find here must resolve to the page made above with that name, or reparenting fails
		// on null.
		foreach (GameObject page in new[] { menu, achievements, settings, Find ("Hlep"), Find ("Credit"), daily, purchase, finish, tips, exit, shop })
			page.transform.parent = root.transform;
		// AddComponent on an active object runs Awake at once, so NGUIMainPage wakes before the
		// fields below are set.
		NGUIMainPage main = Add<NGUIMainPage> (root);
		main.AchievementPage = achievements;
		main.SettingsPage = settings;
		main.DateAwardPage = daily;
		main.PurchasePage = offer;
		main.shop = shop;
		main.award_remind = remind;
		main.award_remind_text = Find ("award_remind_text").GetComponent<UILabel> ();
		main.daily_text = Label ("daily_text", daily);
		main.Credit = Find ("Credit");
		main.Hlep = Find ("Hlep");
		main.endless_tips = tips;
		main.purchase_finish = finish;
		main.time = Label ("time", purchase);
		main.hongdian = Find ("hongdian");
		main.Exitpanel = exit;
		Add<yindao2> (Obj ("daily_guide", daily)).ui = main;
	}

	// The older main menu: "Game_Button" (the level list), "Game2_Button" (Endless), "Shop_Button" and the shop dialog.
	static void OldMain ()
	{
		GameObject root = OldMenu ("MainMenu", false);
		OldButton ("Game_Button", root);
		OldButton ("Game2_Button", root);
		Add<MainSceneButton> (root);
	}

	// The objects every scene has: the sound manager, the receiver of the Android side's messages and the store's
	// receiver. The first sound manager is kept across scene loads; a later scene's copy hands it the music switch.
	static void Common ()
	{
		// The check runs before this scene's AudioManager is added, so only when no earlier one
		// survives is this object kept across loads.
		GameObject audio = Obj ("AudioManager");
		if (Object.FindObjectOfType (typeof(AudioManager)) == null)
			Object.DontDestroyOnLoad (audio);
		Add<AudioManager> (audio);
		Add<AndroidReceiver> (Obj ("AndroidReceiver"));
		Add<NGUIDebug> (Obj ("_NGUI Debug"));
	}

	/// <summary>
	/// Scans every loaded Transform on each call and returns the first whose name matches exactly,
	/// or null; FindObjectsOfType skips inactive objects.
	/// </summary>
	static GameObject Find (string name)
	{
		foreach (Transform t in Object.FindObjectsOfType (typeof(Transform)))
			if (t.name == name)
				return t.gameObject;
		return null;
	}

	// An NGUIToggle with its "on" and "off" children (NGUI's click reaches it on them).
	static NGUIToggle Switch (GameObject go)
	{
		return Add<NGUIToggle> (OnOff (go));
	}

	/// <summary>
	/// Returns the same object so calls can be chained.
	/// </summary>
	static GameObject OnOff (GameObject go)
	{
		Add<BoxCollider> (Obj ("on", go));
		Add<BoxCollider> (Obj ("off", go));
		return go;
	}

	static void AchievementItem (GameObject list)
	{
		GameObject item = Obj ("item", list);
		foreach (string l in new[] { "id", "money", "clalm" })
			Label (l, item);
		Add<UIStretch> (Label ("description", item).gameObject);
		Add<UISprite> (Obj ("icon", item));
		Add<UISprite> (Obj ("jingbi_01", item));
		Obj ("complete", item);
		Obj ("bg", item);
		Button ("receive", item);
		GameObject progress = Obj ("progress_page", item);
		Label ("progress_text", progress);
		Add<UISlider> (Obj ("progress_bar", progress));
		Obj ("progress_in", progress);
		Add<NGUIAchievementItem> (item);
	}

	static void DailyItem (GameObject page, int day)
	{
		GameObject item = Obj (day.ToString (), page);
		GameObject all = Obj ("all", item);
		Button ("get_daily_reward", all);
		Label ("cash", all);
		Add<UISprite> (Obj ("icon", all));
		GameObject received = Obj ("received", item);
		Add<UISprite> (received);
		// Every day's received mark gets the same "Day1" clip.
		Prefabs.Clip (Add<Animation> (received), "Day1");
		Obj ("mask", item);
		Obj ("out", item);
		Add<NGUIDateRewardItem> (item);
	}

	// The shop: coin, diamond and energy tabs (NGUIToggleGroup), their pages, and the "+N" notice.
	static GameObject Shop ()
	{
		GameObject shop = Obj ("shop");
		Button ("shop_quit", shop);
		GameObject tabs = Obj ("tabs", shop);
		NGUIToggleGroup group = Add<NGUIToggleGroup> (tabs);
		group.type = 1;
		group.isRadio = true;
		foreach (string kind in new[] { "cash", "diamond", "power" }) {
			NGUIToggle tab = Switch (Obj ("tab_" + kind, tabs));
			tab.group = group;
			// Each tab also carries a ShopOpen pointing at itself; ShopOpeners turns "tab_cash"
			// into "shop_open_cash" with Substring(4).
			Add<ShopOpen> (tab.gameObject).t = tab;
			GameObject page = Obj ("page_" + kind, shop);
			tab.page = Add<NGUITogglePage> (page);
			// The energy page has only its two buy buttons, so the coin and diamond items are
			// skipped.
			if (kind == "power") {
				Button ("shop_buy_power", page);
				Button ("shop_buy_max_power", page);
				continue;
			}
			for (int i = 1; i <= 6; i++) {
				// Six items per page: "coin1" to "coin6", or "diamond1" to "diamond6".
				GameObject item = Obj ((kind == "cash" ? "coin" : "diamond") + i, page);
				Label ("num", item);
				Label ("cost", item);
				Button (kind == "cash" ? "shop_buy_coin" : "shop_buy_diamond", item);
				if (kind == "cash")
					Add<NGUICoinItem> (item);
				else
					Add<NGUIDiamondItem> (item);
			}
		}
		GameObject notice = Obj ("shop_buy", shop);
		ShopBuy buy = Add<ShopBuy> (notice);
		buy.icon = Add<UISprite> (Obj ("icon", notice));
		buy.text = Label ("text", notice);
		Add<UIAnchor> (buy.text.gameObject);
		Add<dispear> (buy.text.gameObject).enabled = false;
		return shop;
	}
}
