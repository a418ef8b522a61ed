using System;
using UnityEngine;

// Builds each scene the code loads: the root objects with the project's scripts, and as blank objects only what
// those scripts bind or look up by name.
public static partial class Scenes
{
	// The scene built last, "MainMenu" for the older main menu (none at a launch).
	public static string last;

	// Main reached from the older stage menu is the older main menu ("MainMenu"), and GameList reached from that is
	// the older level menu.
	public static void Build (string scene)
	{
		string from = last;
		last = scene == "Main" && from == "SceneList" ? "MainMenu" : scene;
		switch (scene) {
		case "Main":
			Main (from == "SceneList");
			break;
		case "Loading":
			Loading ();
			break;
		case "GameList":
			GameList (from == "MainMenu");
			break;
		case "Character":
			Character ();
			break;
		case "SceneList":
			SceneList ();
			break;
		case "Playing":
		case "Playing_low":
			Playing (scene == "Playing_low");
			break;
		case "Noviceguidance":
			Noviceguidance ();
			break;
		case "Endless":
			Endless ();
			break;
		default:
			throw new ArgumentException ("no scene " + scene);
		}
	}

	static GameObject Obj (string name, GameObject parent = null, bool active = true)
	{
		var go = new GameObject (name);
		if (parent != null)
			go.transform.parent = parent.transform;
		go.SetActive (active);
		return go;
	}

	static T Add<T> (GameObject go) where T : Component
	{
		return go.AddComponent<T> ();
	}

	static UILabel Label (string name, GameObject parent, string text = "")
	{
		UILabel l = Add<UILabel> (Obj (name, parent));
		l.text = text;
		return l;
	}

	// A button: NGUI's camera finds its collider, and its NGUIClick hands the click to the scene's listeners.
	static GameObject Button (string name, GameObject parent, bool active = true)
	{
		GameObject go = Obj (name, parent, active);
		Add<BoxCollider> (go);
		Add<NGUIClick> (go);
		return go;
	}
}
