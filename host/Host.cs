// The start: plays Unity's part for the game. It builds each scene the code loads (the project's scripts on blank
// objects), registers the blank prefabs the code loads, runs frames and delivers clicks, keys and touches.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static partial class Host
{
	public const float Step = 1 / 30f;
	static bool launched;

	// A new start of the game over the data folder: the engine and the game's statics as at process start.
	public static void Launch (string dataPath, string scene = "Main")
	{
		Engine.Reset ();
		Application.persistentDataPath = dataPath;
		ResetStatics ();
		Engine.sceneBuilder = Scenes.Build;
		Engine.Build (Prefabs.Register);
		Application.LoadLevel (scene);
		Frames (1);
	}

	// The first launch finds the statics fresh; a later one clears them and runs their initialisers again.
	static void ResetStatics ()
	{
		if (!launched) {
			launched = true;
			return;
		}
		var types = new HashSet<Type> ();
		foreach (Type t in typeof(GameController).Assembly.GetTypes ())
			for (Type b = t; b != null && b.Assembly == t.Assembly; b = b.BaseType)
				if (!b.ContainsGenericParameters)
					types.Add (b);
		foreach (Type t in types)
			foreach (FieldInfo f in t.GetFields (BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				if (!f.IsLiteral && !f.IsInitOnly)
					f.SetValue (null, f.FieldType.IsValueType ? Activator.CreateInstance (f.FieldType) : null);
		foreach (Type t in types)
			if (t.TypeInitializer != null)
				t.TypeInitializer.Invoke (null, null);
	}

	public static void Frames (int n)
	{
		for (int i = 0; i < n; i++)
			Engine.RunFrame (Step);
	}

	// The active objects whose name, or whose path ending ("parent/child"), is given.
	public static IEnumerable<GameObject> FindAll (string path)
	{
		string[] names = path.Split ('/');
		foreach (Transform t in UnityEngine.Object.FindObjectsOfType (typeof(Transform))) {
			Transform p = t;
			int i = names.Length - 1;
			while (i >= 0 && p != null && p.name == names [i]) {
				p = p.parent;
				i--;
			}
			if (i < 0)
				yield return t.gameObject;
		}
	}

	public static GameObject Find (string path)
	{
		return FindAll (path).FirstOrDefault ();
	}

	// A tap as NGUI's camera sends it to the first such button with a collider: press, release, click; then a frame.
	public static bool Click (string path)
	{
		GameObject go = FindAll (path).FirstOrDefault (g => g.collider != null && g.collider.enabled);
		if (go == null)
			return false;
		go.SendMessage ("OnPress", true, SendMessageOptions.DontRequireReceiver);
		go.SendMessage ("OnPress", false, SendMessageOptions.DontRequireReceiver);
		go.SendMessage ("OnClick", SendMessageOptions.DontRequireReceiver);
		Frames (1);
		return true;
	}

	// A key or button (KeyCode name, or "Jump", "Crouch", ...) pressed for one frame.
	public static void Key (string name)
	{
		Input.Press (name);
		Frames (1);
		Input.Release (name);
		Frames (1);
	}

	// A tap at a screen point (pixels, origin at the bottom left).
	public static void Touch (float x, float y)
	{
		Swipe (x, y, x, y);
	}

	// A finger put down, moved in steps to the end point and lifted, as FingerGestures reports it to the objects
	// that listen (those with FingerListenner).
	public static void Swipe (float x1, float y1, float x2, float y2)
	{
		FingerGestures.Finger f = FingerGestures.GetFinger (0);
		f.IsDown = true;
		f.StartPosition = f.Position = new Vector2 (x1, y1);
		Input.touchCount = 1;
		Finger (new FingerDownEvent ());
		Frames (1);
		for (int i = 1; i <= 4; i++) {
			f.Position = new Vector2 (x1 + (x2 - x1) * i / 4, y1 + (y2 - y1) * i / 4);
			Finger (new FingerMotionEvent ());
			Frames (1);
		}
		f.IsDown = false;
		Input.touchCount = 0;
		Finger (new FingerUpEvent ());
		Frames (1);
	}

	static void Finger (FingerEvent e)
	{
		e.Finger = FingerGestures.GetFinger (0);
		e.Position = e.Finger.Position;
		string message = e is FingerDownEvent ? "OnFingerDown" : e is FingerUpEvent ? "OnFingerUp" : "OnFingerMove";
		foreach (FingerListenner l in UnityEngine.Object.FindObjectsOfType (typeof(FingerListenner)))
			l.SendMessage (message, e, SendMessageOptions.DontRequireReceiver);
	}
}
