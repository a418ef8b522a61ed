using Jalrinor.Scenes;
using UnityEngine;

public static partial class Scenes
{
	// The level select: stage tabs and arrows, the stage previews, the four stages' level lists (side by side under
	// the draggable camera, in one scroll view), the unlock dialog and the shop. Reached with the older menus' stage
	// ("N/", from SceneList or the older character page) or from the older main menu, it is the older level menu.
	static void GameList (bool older)
	{
		Common ();
		if (older || SceneManager.GetInstance ().GetSceneParams ("GameList") is string) {
			OldGameList ();
			return;
		}
		GameObject top = Obj ("top");
		UILabel star = Label ("star", top);
		Button ("back", top);
		GameObject stages = Obj ("stages", top);
		NGUIToggleGroup group = Add<NGUIToggleGroup> (stages);
		group.type = 0;
		group.isRadio = true;
		for (int i = 1; i <= 4; i++)
			Switch (Obj ("stage_" + i, stages)).group = group;
		GameObject arrows = Obj ("arrows", top);
		GameObject left = Button ("left", arrows), right = Button ("right", arrows);

		GameObject previews = Obj ("previews");
		SceneChoose choose = Add<SceneChoose> (previews);
		choose.ccc = new Camera[4];
		for (int i = 0; i < 4; i++)
			choose.ccc [i] = Add<Camera> (Obj ("preview_" + (i + 1), previews));
		Scroll scroll = Add<Scroll> (arrows);
		scroll.cc = Add<UIDraggableCamera> (Obj ("lv_camera"));
		scroll.s = choose;
		scroll.star = star;

		GameObject page = Obj ("lv_page");
		UIScrollView view = Add<UIScrollView> (page);
		Add<UIAnchor> (page);
		ScenePageList pages = Add<ScenePageList> (page);
		pages.up = Obj ("up", top);
		pages.down = Obj ("down", top);
		for (int s = 1; s <= 4; s++) {
			GameObject list = Obj ("lvlist_" + s, page);
			NGUILvlist l = Add<NGUILvlist> (list);
			l.locked = Obj ("stage_locked", list);
			l.num = Label ("num", l.locked);
			for (int n = 1; n <= 10; n++)
				LvItem (list, n);
		}

		GameObject dialog = Obj ("buy_scene_dialog");
		NGUIBuySceneDialog buy = Add<NGUIBuySceneDialog> (dialog);
		buy.cost = Label ("cost", dialog);
		buy.unlock = Label ("unlock", dialog);
		Button ("buy_scene_yes", dialog);
		Button ("buy_scene_no", dialog);

		GameObject shop = Shop ();
		ShopOpeners (top, shop);
		GameObject root = Obj ("UI Root");
		foreach (GameObject go in new[] { top, page, dialog, shop })
			go.transform.parent = root.transform;
		GameListButtonListenner ui = Add<GameListButtonListenner> (root);
		ui.shop = shop;
		ui.buy_scene_dialog = buy;
		ui.scroll = view;
		ui.star = star;
		ui.left = left;
		ui.right = right;
	}

	// A level: its name "s-l", best time, stars (gold and black) on the star strip, the 3-star mark, the lock and "gogogo".
	static void LvItem (GameObject list, int n)
	{
		GameObject item = Obj ("lv_" + n.ToString ("00"), list);
		Label ("lv", item);
		Label ("time", item);
		GameObject strip = Obj ("starstrip", item);
		for (int i = 1; i <= 3; i++) {
			Obj ("star_0" + i, strip);
			Obj ("black_star_0" + i, strip);
		}
		Obj ("clear", item);
		Button ("locked", item);
		Button ("gogogo", item);
		Add<NGUILvItem> (item);
	}

	// The top bar's shop buttons, each opening the shop at its tab.
	static void ShopOpeners (GameObject parent, GameObject shop)
	{
		foreach (NGUIToggle tab in shop.GetComponentsInChildren<NGUIToggle> ())
			Add<ShopOpen> (Button ("shop_open_" + tab.name.Substring (4), parent)).t = tab;
	}

	// The older level menu: stage buttons, a button per level ("lv_N_Button"), the shop dialog, "Back_Button".
	static void OldGameList ()
	{
		GameObject root = OldMenu ("GameListMenu");
		for (int s = 1; s <= 4; s++)
			Add<UISprite> (OldButton (s + "_Scene_Button", root));
		for (int n = 1; n <= 10; n++)
			OldButton ("lv_" + n + "_Button", root);
		Add<GameListButton> (root).used = Find ("1_Scene_Button").GetComponent<UISprite> ();
	}

	// The older menus' root with "Shop_Button", "Back_Button" (if asked) and the shop dialog (page buttons and
	// "Shop_Close_Button").
	static GameObject OldMenu (string name, bool back = true)
	{
		GameObject root = Obj (name);
		OldButton ("Shop_Button", root);
		if (back)
			OldButton ("Back_Button", root);
		GameObject dialog = Obj ("Shop_Dialog", root);
		foreach (string p in new[] { "Cash", "Diamond" })
			Label ("label", Add<UISprite> (OldButton ("Shop_Pages_Call_Page_" + p + "_Button", dialog)).gameObject);
		OldButton ("Shop_Close_Button", dialog);
		return root;
	}

	// An older menu's button: ButtonListenner gives it its click listener.
	static GameObject OldButton (string name, GameObject parent)
	{
		GameObject go = Obj (name, parent);
		Add<BoxCollider> (go);
		return go;
	}
}
