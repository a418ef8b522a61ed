/*
 * Builds the character scene's objects after the shared ones, or the older menu when the
 * "Character" scene parameter is a string. The three pages and their items are made first, then
 * the top bar whose tabs are bound to those pages, the stats, the booster button, the tips, the
 * quick-buy dialog and the shop. Everything except the models is moved under "UI_Character". That
 * root's CharacterButtonListenner is given references to these parts, and the quick-buy dialog
 * gets the listener back last, since the listener exists only then.
 */
using Jalrinor.Scenes;
using UnityEngine;

public static partial class Scenes
{
	// The character page: the 3-D models (turned by a drag), the character, outfit and booster pages (made before
	// their tabs, so their items wake before the tabs hide them), the stats, the chosen booster, the booster tips,
	// the quick-buy dialog, the shop, "back" and "next". Reached with the older menus' level ("Scenes/N/lv_L") it
	// is the older character menu.
	static void Character ()
	{
		Common ();
		// Only a string parameter picks the older menu; null or any other type builds the newer
		// page.
		if (SceneManager.GetInstance ().GetSceneParams ("Character") is string) {
			OldCharacter ();
			return;
		}
		GameObject models = Obj ("characters");
		GameObject chars = Obj ("page_character");
		// Item n and model n share a number, so "character_2" is bound to "model_2" under
		// "characters".
		for (int i = 1; i <= 4; i++)
			CharacterItem (chars, models, i);
		GameObject cloths = Obj ("page_cloth");
		for (int i = 1; i <= 3; i++)
			ClothItem (cloths, i);
		GameObject items = Obj ("page_item");
		ItemList list = Add<ItemList> (items);
		for (int i = 1; i <= 4; i++)
			BoosterItem (items, list, i);

		GameObject top = Obj ("top");
		Button ("back", top);
		Button ("next", top);
		GameObject drag = Obj ("drag_view", top);
		GameObject tabs = Obj ("tabs", top);
		NGUIToggleGroup group = Add<NGUIToggleGroup> (tabs);
		group.isRadio = true;
		// After the loop this holds the last tab made, the items tab, which the booster button
		// gets as its t.
		NGUIToggle tab = null;
		foreach (GameObject page in new[] { chars, cloths, items }) {
			// Substring(5) drops the five letters of "page_", so "page_cloth" gives "tab_cloth".
			tab = Switch (Obj ("tab_" + page.name.Substring (5), tabs));
			tab.group = group;
			tab.page = page == chars ? Add<NGUICharacterPage> (page) : page == cloths ? Add<NGUIClothPage> (page) : Add<NGUITogglePage> (page);
		}
		// The first NGUIToggle found under the tabs is the first one made, the character tab.
		tabs.GetComponentInChildren<NGUIToggle> ().default_item = true;
		GameObject stats = Obj ("properties", top);
		// The fifteen marks (heart_1 to speed_5) exist before NGUIPropertiesPanel is added to
		// their parent.
		foreach (string k in new[] { "heart_", "jump_", "speed_" })
			for (int i = 1; i <= 5; i++)
				Obj (k + i, stats);
		Add<NGUIPropertiesPanel> (stats);
		GameObject booster = Button ("item_page", top);
		NGUIItemPage itemPage = Add<NGUIItemPage> (booster);
		itemPage.icon = Add<UISprite> (Obj ("icon", booster));
		// PingPong to alpha 0 fades the icon out and back in repeatedly.
		TweenAlpha blink = Add<TweenAlpha> (itemPage.icon.gameObject);
		blink.style = UITweener.Style.PingPong;
		blink.to = 0;
		itemPage.num = Label ("num", booster);
		itemPage.t = tab;

		// The tips start inactive and are shown later.
		GameObject tips = Obj ("item_tips", null, false);
		ItemInformation info = Add<ItemInformation> (tips);
		info.information = Label ("information", tips);
		info.name = Label ("name", tips);
		info.icon = Add<UISprite> (Obj ("icon", tips));
		Button ("item_tips_ok", tips);

		GameObject fast = Obj ("fast_buy");
		FastBuy fastbuy = Add<FastBuy> (fast);
		fastbuy.el = Obj ("body", fast);
		fastbuy.cost = Label ("cost", fastbuy.el);
		fastbuy.icon = Add<UISprite> (Obj ("icon", fastbuy.el));
		Button ("fast_buy_yes", fastbuy.el);
		Button ("fast_buy_no", fastbuy.el);
		fastbuy.cash = Obj ("cash", fast);
		fastbuy.diamond = Obj ("diamond", fast);

		GameObject shop = Shop ();
		ShopOpeners (top, shop);
		GameObject root = Obj ("UI_Character");
		foreach (GameObject go in new[] { chars, cloths, items, top, tips, fast, shop })
			go.transform.parent = root.transform;
		CharacterButtonListenner ui = Add<CharacterButtonListenner> (root);
		ui.shop = shop;
		ui.characters_list = models.transform;
		ui.fastbuy = fastbuy;
		ui.drag_view = drag;
		ui.item_page = itemPage;
		ui.item_information = info;
		fastbuy.ui = ui;
	}

	// A character: its 3-D model (with the renderer its outfit goes on), marks, name, price and "buy_chararcter".
	static void CharacterItem (GameObject page, GameObject models, int n)
	{
		GameObject item = Button ("character_" + n, page);
		foreach (string c in new[] { "choosed", "unchoosed", "icon", "have", "cash", "diamond" })
			Obj (c, item);
		Label ("id", item);
		Label ("cost", Button ("buy_chararcter", item));
		GameObject model = Obj ("model_" + n, models);
		Add<SkinnedMeshRenderer> (model);
		// The item's character field is the model made above for the same number.
		Add<CharacterItem> (item).character = model;
	}

	/// <summary>
	/// A cloth item "cloth_n": its id, icon, board, display and have marks, and a buy button
	/// carrying its cost label.
	/// </summary>
	static void ClothItem (GameObject page, int n)
	{
		GameObject item = Button ("cloth_" + n, page);
		Label ("id", item);
		Add<UISprite> (Obj ("icon", item));
		Add<UISprite> (Obj ("board", item));
		Obj ("display", item);
		Obj ("have", item);
		Label ("cost", Button ("buy_cloth", item));
		Add<ClothItem> (item);
	}

	static void BoosterItem (GameObject page, ItemList list, int n)
	{
		GameObject item = Button ("item_" + n, page);
		Add<UISprite> (Obj ("board", item));
		Add<UISprite> (Obj ("icon", item));
		foreach (string l in new[] { "item_cost", "shuliang", "item_name" })
			Label (l, item);
		Button ("buy_item", item);
		Button ("item_information", item);
		// All four booster items share the one ItemList on the page.
		Add<NGUIItem> (item).list = list;
	}

	// The older character menu: the two shown characters, "Character_Next_Button"/"Character_Last_Button", "Start_Button".
	static void OldCharacter ()
	{
		// back is left at true, so this menu also gets a "Back_Button".
		GameObject root = OldMenu ("CharacterMenu");
		foreach (string b in new[] { "Start_Button", "Character_Next_Button", "Character_Last_Button" })
			OldButton (b, root);
		Add<CharactorButton> (root);
	}
}
