/*
 * Relays scene parameters: a caller stores a Hashtable under "Loading", and Start hands its "Data"
 * entry to the target scene before loading that scene.
 */
using UnityEngine;
using System.Collections;
using Jalrinor.Scenes;

// Loading 场景: 载入参数中的 "Scene", 并把 "Data" 作为该场景的参数
public class Loading : MonoBehaviour {

	void Start ()
	{
		SceneManager sceneManager = SceneManager.GetInstance ();
		Hashtable ht = (Hashtable)sceneManager.GetSceneParams ("Loading");
		string scene = (string)ht ["Scene"];
		sceneManager.SetSceneParams (scene, ht ["Data"]);
		Application.LoadLevel (scene);
	}
}
