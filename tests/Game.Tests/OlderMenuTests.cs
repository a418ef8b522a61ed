/*
 * Drives the older menu scenes by clicks, with Go giving each scene change two frames. It checks
 * both the scene that loads and the parameters each menu leaves in SceneManager for the next one,
 * and Params reads those parameters back by scene name.
 */
using System.Collections;
using Jalrinor.Scenes;
using UnityEngine;
using Xunit;

// The older ButtonListenner menus (job 34): SceneList -> GameList -> Character -> Playing, and their way back.
public class OlderMenuTests : MenuTest
{
	object Params (string scene)
	{
		return SceneManager.GetInstance ().GetSceneParams (scene);
	}

	[Fact]
	public void TheOlderMenusHandEachOtherTheStageAndTheLevel ()
	{
		Launch ("SceneList");
		Go ("scene_2_Button");
		Assert.Equal ("GameList", Application.loadedLevelName);
		// The stage button leaves "2/" for GameList, and the level button then turns it into
		// "Scenes/2/lv_10" for Character.
		Assert.Equal ("2/", Params ("GameList"));
		Go ("lv_10_Button");
		Assert.Equal ("Character", Application.loadedLevelName);
		Assert.Equal ("Scenes/2/lv_10", Params ("Character"));
		// Back needs only one frame to return to GameList, where a further stage button click
		// changes the stage without a scene change.
		Click ("Back_Button");
		Host.Frames (1);
		Assert.Equal ("GameList", Application.loadedLevelName);
		Click ("3_Scene_Button");
		Go ("lv_1_Button");
		Go ("Start_Button");
		Assert.Equal ("Playing", Application.loadedLevelName);
		// Playing gets a Hashtable rather than a string, holding the level path and the chosen
		// character's path.
		Hashtable data = (Hashtable)Params ("Playing");
		Assert.Equal (new[] { "Scenes/3/lv_1", "Character/woman01" }, new[] { data ["scene"], data ["character"] });
	}

	[Fact]
	public void TheShopDialogTakesTheClicksWhileOpenAndEscapeGoesBack ()
	{
		Launch ("SceneList");
		Click ("Shop_Button");
		Click ("Shop_Pages_Call_Page_Diamond_Button");
		Assert.Equal ("shop_page_item_on", Host.Find ("Shop_Pages_Call_Page_Diamond_Button").GetComponent<UISprite> ().spriteName);
		// While the shop dialog is open, a stage button click leaves the scene unchanged; closing
		// the shop hides the dialog.
		Click ("scene_1_Button");
		Assert.Equal ("SceneList", Application.loadedLevelName);
		Click ("Shop_Close_Button");
		Assert.False (Shown ("Shop_Dialog"));
		Go ("scene_1_Button");
		// Escape on GameList goes back to SceneList, whose Back button goes to Main.
		Host.Key ("Escape");
		Assert.Equal ("SceneList", Application.loadedLevelName);
		Click ("Back_Button");
		Assert.Equal ("Main", Application.loadedLevelName);
	}

	[Fact]
	public void TheOlderMainMenuOpensTheOlderLevelMenuAndStartsEndlessThroughLoading ()
	{
		Launch ("SceneList");
		Click ("Back_Button");
		Go ("Game_Button");
		Assert.Equal ("GameList", Application.loadedLevelName);
		Go ("lv_1_Button");
		Assert.Equal ("Character", Application.loadedLevelName);
		Assert.Equal ("Scenes/1/lv_1", Params ("Character"));
		Launch ("SceneList");
		Click ("Back_Button");
		Go ("Game2_Button");
		Assert.Equal ("Endless", Application.loadedLevelName);
	}
}
