/*
 * Drives the level list. Awake reads the current scene group from SceneManager, defaulting to
 * "1/", and hides the shop dialog before the base class hooks up buttons. While the shop is open,
 * clicks only switch page tabs or close it. Otherwise a level button sends a Character request to
 * Loading, a Scene button switches the highlighted group, and Back or Escape return to SceneList.
 */
using UnityEngine;
using System.Collections;

using Jalrinor.Scenes;


public class GameListButton : ButtonListenner {
	private SceneManager scenemanager;
	public UISprite used;
	private string scene;
	private int num;

	public GameObject Shop_Dialog;
	public GameObject Shop_Dialog_Call_Page;
	
	public override void Awake() {
		scenemanager = SceneManager.GetInstance();
		
		if(scenemanager.GetSceneParams(Application.loadedLevelName) != null)
			scene = (string)scenemanager.GetSceneParams(Application.loadedLevelName);
		else scene = "1/";
		
		Shop_Dialog = GameObject.Find("Shop_Dialog");
		Shop_Dialog_Call_Page = GameObject.Find("Shop_Pages_Call_Page_Cash_Button");
		if(Shop_Dialog != null) {
			Shop_Dialog.SetActiveRecursively(false);
		}
		base.Awake();
	}
	
	private void Update() {
		if(Input.GetKeyDown(KeyCode.Escape)) {
			Application.LoadLevel("SceneList");
		}
	}

	public override void ButtonClick(GameObject button) {
		
		Debug.Log("GameObject "+button.name);
		
		if(Shop_Dialog.active) {
			
			//切换page
			if(button.name.Contains("Call_Page")) {

				if(Shop_Dialog_Call_Page != button) {
					button.GetComponent<UISprite>().spriteName = "shop_page_item_on";
					
					Color tc;
					tc.g = 0.8196079f;
					tc.b = 0.9882353f;
					tc.r = 0.003921569f;
					tc.a = 1.0f;

					button.GetComponentInChildren<UILabel>().gradientTop = tc;
					button.GetComponentInChildren<UILabel>().gradientBottom = tc;
					
					Shop_Dialog_Call_Page.GetComponent<UISprite>().spriteName = "shop_page_item_off";
					
					Color newtc;
					newtc.r = 1.0f;
					newtc.g = 1.0f;
					newtc.b = 1.0f;
					newtc.a = 1.0f;
					
					Shop_Dialog_Call_Page.GetComponentInChildren<UILabel>().gradientTop = newtc;
					Shop_Dialog_Call_Page.GetComponentInChildren<UILabel>().gradientBottom = newtc;

					Shop_Dialog_Call_Page = button;
				}
			}
			if(button.name.Contains("Close")) {
				Shop_Dialog.SetActiveRecursively(false);
			}
			
			return ;
		}
		
		
		if(button.name.Equals("Shop_Button")) {
			Shop_Dialog.SetActiveRecursively(true);
			return ;
		}
		
		//进入游戏
		if(button.name.Contains("lv")) {
			
			Hashtable tt=new Hashtable();
			tt.Add("Scene","Character");
			// Builds the level path from the group and the name up to "_Button", so with scene
			// "2/" and button "lv_3_Button", Data is "Scenes/2/lv_3".
			tt.Add("Data","Scenes/"+scene + button.name.Substring(0,button.name.IndexOf("_Button")));
			
			scenemanager.SetSceneParams("Loading",tt);
			Application.LoadLevel("Loading");
		} else if(button.name.Contains("Scene")) {
			// used holds the sprite of the highlighted group tab; clicking that tab again does
			// nothing.
			if(used.gameObject == button) return;
			used.spriteName = "scene_group_item_off";
			used = button.GetComponent<UISprite>();
			used.spriteName = "scene_group_item_on";
			// Only the first character of the button name is kept, so a name like "3_Scene_Button"
			// sets scene to "3/".
			scene = button.name.ToCharArray()[0] + "/";
			
			
		} else if(button.name.Contains("Back")) {
			Application.LoadLevel("SceneList");
		} 
	} 
}
