/*
 * Runs the endless-mode menu. Awake caches the scene manager and environment and hides the rank
 * dialog. ButtonClick acts on button names. Update makes the Escape key close the dialog or return
 * to the main scene.
 */
using UnityEngine;
using System.Collections;
using Jalrinor.Scenes;
using Privedex.Constant;
using Jalrinor.UI;

public class NGUIEndlessMode : UIButtonListenner {
	public GameObject Rank_Dialog;
	//全局
	private SceneManager sceneManager;
	
	//环境
	private MyEnvironment environment;

	public override void Awake ()
	{
		base.Awake ();
		sceneManager = SceneManager.GetInstance ();
		environment = MyEnvironment.GetInstance ();
		if (Rank_Dialog != null) {
			Rank_Dialog.SetActiveRecursively(false);
		}
	}
	
	/// <summary>
	/// Returns true when the button name was handled and false otherwise. Every scene change here
	/// goes through the Loading scene, whose parameters carry the target under the Scene key.
	/// </summary>
	public override bool ButtonClick(UIEvent button)
	{
		string name = button.name;
		if (name.Equals("Rank_Button")) {
			Rank_Dialog.SetActiveRecursively(true);
			return true;
		}
		if (name.Equals("Rank_Quit")) {
			Rank_Dialog.SetActiveRecursively(false);
			return true;
		}
		if(name.Equals("back_to_main")){
			Hashtable ht=new Hashtable();
			ht.Add("Scene","Main");
			sceneManager.SetSceneParams("Loading",ht);
			Application.LoadLevel("Loading");
			return true;
		}
		if(name.Equals("Play_Button")){
			Hashtable ht=new Hashtable();
			// The endless flag is set on the shared environment before the scene change starts.
			environment.endless=true;
			
			ht.Add("Scene","Character");
			sceneManager.SetSceneParams("Loading",ht);
			Application.LoadLevel("Loading");
			
			return true;
		}
		return false;
	}
	
	private void Update(){
		if(Input.GetKeyDown(KeyCode.Escape)){
			// Escape first closes an open rank dialog, and only with the dialog closed does it
			// leave for Main.
			if(Rank_Dialog.active){
				Rank_Dialog.SetActiveRecursively(false);
			}else{
				Hashtable ht=new Hashtable();
				ht.Add("Scene","Main");
				sceneManager.SetSceneParams("Loading",ht);
				Application.LoadLevel("Loading");
			}
		}
	}
}
