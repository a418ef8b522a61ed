/*
 * Handles the scene group list. Awake frees unused assets, finds and hides the shop dialog, then
 * lets the base class hook up buttons. While the shop is open, clicks only switch page tabs or
 * close it. Otherwise a scene button sends a GameList request to Loading with its group number,
 * and Back or Escape return to Main.
 */
using UnityEngine;
using System.Collections;

using Jalrinor.Scenes;

public class SceneListButton : ButtonListenner {
	
	private SceneManager scenemanager;
	
	public UISprite used;
	private string scene;
	private int num;
	
	
	public GameObject Shop_Dialog;
	public GameObject Shop_Dialog_Call_Page;
	
	
	public override void Awake() {
		Resources.UnloadUnusedAssets();
		scenemanager = SceneManager.GetInstance();
		Shop_Dialog = GameObject.Find("Shop_Dialog");
		Shop_Dialog_Call_Page = GameObject.Find("Shop_Pages_Call_Page_Cash_Button");
		
		if(Shop_Dialog != null) {
			Shop_Dialog.SetActiveRecursively(false);
		}
		
		
		base.Awake();
	}
	
	private void Update() {
		if(Input.GetKeyDown(KeyCode.Escape)) {
			Application.LoadLevel("Main");
		}
	}
	
	public override void ButtonClick(GameObject button) {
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
		
		Debug.Log("GameObject "+button.name);
		
		char[] name = button.name.ToCharArray();
		
		//根据不同的scenegoup选择跳转界面的方式 
		if(button.name.Contains("scene")) {
			// Takes the first digit in the name, so "scene2_Button" passes "2/"; if there is no
			// digit, a stays 0 and the first character is used.
			int a = 0;
			for(int i=0; i<name.Length; i++) {
				if(name[i] <= '9' && name[i] >= '0') {
					a = i;
					break;
				}
			}
			// This uses the same Scene/Data table shape that GameListButton and MainSceneButton
			// pass to Loading.
			Hashtable tt=new Hashtable();
			tt.Add("Scene","GameList");
			tt.Add("Data",name[a] + "/");
			
			scenemanager.SetSceneParams("Loading",tt);
			Application.LoadLevel("Loading");
		} else if(button.name.Contains("Back")) {
			Application.LoadLevel("Main");
		}
	} 
}
