/*
 * Handles the main menu. Awake finds the shop dialog, tints the label of its default cash tab with
 * the highlight colour, and hides the dialog before the base class hooks up buttons. While the
 * shop is open, clicks only switch page tabs or close it. Otherwise Game_Button opens the level
 * list and Game2_Button sends an Endless request to Loading. Escape quits the application.
 */
using UnityEngine;
using System.Collections;
using Jalrinor.Scenes;

public class MainSceneButton : ButtonListenner {
	
	
	public GameObject Shop_Dialog;
	public GameObject Settings_Dialog;
	public GameObject Shop_Dialog_Call_Page;
	
	private SceneManager scenemanager;
	
	public override void Awake() {
		
		scenemanager = SceneManager.GetInstance();
		
		Shop_Dialog = GameObject.Find("Shop_Dialog");
		Shop_Dialog_Call_Page = GameObject.Find("Shop_Pages_Call_Page_Cash_Button");
		if(Shop_Dialog != null) {
			
			// This is the same highlight colour that ButtonClick gives an active tab, so the
			// default tab starts out looking selected.
			Color tc;
			tc.g = 0.8196079f;
			tc.b = 0.9882353f;
			tc.r = 0.003921569f;
			tc.a = 1.0f;
			
			Shop_Dialog_Call_Page.GetComponentInChildren<UILabel>().gradientTop = tc;
			Shop_Dialog_Call_Page.GetComponentInChildren<UILabel>().gradientBottom = tc;
			
			Shop_Dialog.SetActiveRecursively(false);
		}
		base.Awake();
	}
	
	private void Update() {
		if(Input.GetKeyDown(KeyCode.Escape)) {
			Application.Quit();
		}
	}
	
	public override void ButtonClick(GameObject button) {
		
		Debug.Log("GameObject "+button.name);
		
		if(Shop_Dialog.active) {
			
			//切换page
			if(button.name.Contains("Call_Page")) {

				// Turns the clicked tab on, resets the previous tab's sprite and label to white,
				// then remembers the clicked tab.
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
		
		// Checked only while the shop is closed, since the branch above returns for every click
		// when it is open.
		if(button.name.Equals("Shop_Button")) {
			Shop_Dialog.SetActiveRecursively(true);
			return ;
		}
		
		if(button.name.Equals("Game_Button")) {
			Application.LoadLevel("GameList");
		} else if(button.name.Equals("Game2_Button")) {
			
			Hashtable tt=new Hashtable();
			tt.Add("Scene","Endless");
			
			scenemanager.SetSceneParams("Loading",tt);
			Application.LoadLevel("Loading");
		} else if(button.name.Equals("Resume_Button")) {
			return ;
		} else if(button.name.Equals("Quit_Button")) {
			return ;
		}
	} 
}
