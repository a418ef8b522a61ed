/*
 * Drives the character selection screen. Awake spawns two preview characters from Resources and
 * shows only the first. It also reads the level path that SceneManager stored for this scene, and
 * hides the shop dialog before the base class hooks up buttons. Clicks are routed by name: while
 * the shop is open, only page tabs and Close act. Otherwise Start hands the chosen character and
 * level to Loading, Back returns to the level list, and Character buttons cycle the visible
 * preview. Escape goes to GameList.
 */
using UnityEngine;
using System.Collections;

using Jalrinor.Scenes;

public class CharactorButton : ButtonListenner {
	private SceneManager scenemanager;
	public UISprite used;
	private Hashtable tt;
	private int num;

	public GameObject Shop_Dialog;
	public GameObject Shop_Dialog_Call_Page;
	
	//界面切换
	private string scene;
	
	//角色
	private int character_num;
	public GameObject[] characters;
	public string[] characters_path;
	private int choosed_num;

	public override void Awake() {
				
		// choosed_num indexes both characters and characters_path, so the two arrays must stay in
		// the same order.
		choosed_num = 0;
		character_num = 2;
		characters = new GameObject[character_num];
		characters_path = new string[character_num];
		characters[0] = InitResources("CharacterShow/woman01");
		characters[1] = InitResources("CharacterShow/man01");
		characters_path[0] = "Character/woman01";
		characters_path[1] = "Character/man01";
		
		characters[1].SetActiveRecursively(false);
		
		scenemanager = SceneManager.GetInstance();
		
		// Falls back to the first level when no parameter was stored for this scene.
		if(scenemanager.GetSceneParams(Application.loadedLevelName) != null)
			scene = (string)scenemanager.GetSceneParams(Application.loadedLevelName);
		else scene = "Scenes/1/lv_1";
		
		// tt carries the level path; Start adds the character path to it before passing it on.
		tt = new Hashtable();
		tt.Add("scene",scene);
		
		Shop_Dialog = GameObject.Find("Shop_Dialog");
		Shop_Dialog_Call_Page = GameObject.Find("Shop_Pages_Call_Page_Cash_Button");
		if(Shop_Dialog != null) {
			Shop_Dialog.SetActiveRecursively(false);
		}
		// Called after the fields are set up, so the buttons that the base class hooks up find
		// them ready.
		base.Awake();
	}
	
	public GameObject InitResources (string s) {
		
		return (GameObject)Instantiate(Resources.Load(s, typeof(GameObject)));

	}
	
	private void Update() {
		if(Input.GetKeyDown(KeyCode.Escape)) {
			Application.LoadLevel("GameList");
		}
	}

	public override void ButtonClick(GameObject button) {
		
		Debug.Log("GameObject "+button.name);
		
		if(Shop_Dialog != null && Shop_Dialog.active) {
			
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
		
		if(button.name.Contains("Start")) {
			
			Hashtable ttt=new Hashtable();
			ttt.Add("Scene","Playing");
			
			tt.Add("character",characters_path[choosed_num]);
			
			ttt.Add("Data",tt);
			
			scenemanager.SetSceneParams("Loading",ttt);
			Application.LoadLevel("Loading");
		} else if(button.name.Contains("Back")) {
			
			//通过场景返回关卡选择
			int num = int.Parse(scene.Substring(7,1));
			
			scenemanager.SetSceneParams("GameList",num+"/");
			
			Application.LoadLevel("GameList");
		}
		else if(button.name.Contains("Character")) {
			
			characters[choosed_num].SetActiveRecursively(false);
			
			// Wraps in both directions over the two characters: from 1, Next gives 0; from 0, the
			// other button gives -1, then 1.
			if(button.name.Contains("Next")) {
				choosed_num ++;
				choosed_num %= 2;
			} else {
				choosed_num --;
				if(choosed_num < 0) {
					choosed_num += 2;
				}
			}
			
			characters[choosed_num].SetActiveRecursively(true);
		}
	} 
}
