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
	static Dictionary<FieldInfo, object> statics;
	static bool loaded;

	// A new start of the game over the data folder: the engine and the game's statics as at process start.
	public static void Launch (string dataPath, string scene = "Main")
	{
		Engine.Reset ();
		Application.persistentDataPath = dataPath;
		ResetStatics ();
		Engine.sceneBuilder = Scenes.Build;
		Scenes.last = null;
		Engine.Build (Prefabs.Register);
		Application.LoadLevel (scene);
		Frames (1);
	}

	// The first launch finds the game's statics fresh and notes them. A later one puts them back as a process start
	// finds them: singletons unset, plain values as noted, and an object another class took from a singleton's
	// GetInstance() (testAndroid's MyEnvironment) taken again.
	static void ResetStatics ()
	{
		if (statics == null) {
			var types = new HashSet<Type> ();
			foreach (Type t in typeof(GameController).Assembly.GetTypes ())
				for (Type b = t; b != null && b.Assembly == t.Assembly; b = b.BaseType)
					if (!b.ContainsGenericParameters)
						types.Add (b);
			statics = types.SelectMany (t => t.GetFields (BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				.Where (f => !f.IsLiteral && !f.IsInitOnly).ToDictionary (f => f, f => f.GetValue (null));
			return;
		}
		var later = new List<FieldInfo> ();
		foreach (var s in statics) {
			object v = s.Value;
			if (s.Key.DeclaringType.IsAssignableFrom (s.Key.FieldType))
				v = null;
			else if (v != null && !(v is string) && !v.GetType ().IsPrimitive && !v.GetType ().IsEnum)
				later.Add (s.Key);
			s.Key.SetValue (null, v);
		}
		foreach (FieldInfo f in later)
			f.SetValue (null, f.FieldType.GetMethod ("GetInstance").Invoke (null, null));
		FingerGestures.instance = new FingerGestures ();
	}

	public static void Frames (int n)
	{
		for (int i = 0; i < n; i++) {
			string scene = Application.loadedLevelName;
			Engine.RunFrame (Step);
			loaded = Application.loadedLevelName != scene;
		}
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
	// NGUI takes touches within a frame, so a scene that has just loaded first runs its first frame (Start).
	public static bool Click (string path)
	{
		if (loaded)
			Frames (1);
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
		Lift (Hold (x1, y1, x2, y2));
	}

	// A finger (the first one that is up) put down and moved in steps to the end point, where it stays down. As on a
	// device, a touch is also mouse button 0 (Input.anyKeyDown). As with a click, a scene that has just loaded first
	// runs its first frame.
	public static FingerGestures.Finger Hold (float x1, float y1, float x2, float y2)
	{
		if (loaded)
			Frames (1);
		FingerGestures.Finger f = FingerGestures.instance.fingers.First (g => !g.IsDown);
		f.IsDown = true;
		f.StartPosition = f.Position = new Vector2 (x1, y1);
		Input.touchCount++;
		Input.Press ("Mouse0");
		Finger (f, new FingerDownEvent ());
		Frames (1);
		for (int i = 1; i <= 4; i++) {
			f.Position = new Vector2 (x1 + (x2 - x1) * i / 4, y1 + (y2 - y1) * i / 4);
			Finger (f, new FingerMotionEvent ());
			Frames (1);
		}
		return f;
	}

	// The finger lifted: the scripts' next Update finds it up, then FingerGestures reports it.
	public static void Lift (FingerGestures.Finger f)
	{
		f.IsDown = false;
		if (--Input.touchCount == 0)
			Input.Release ("Mouse0");
		Frames (1);
		Finger (f, new FingerUpEvent ());
	}

	// Every finger that is down, lifted.
	public static void Lift ()
	{
		foreach (FingerGestures.Finger f in FingerGestures.instance.fingers.Where (g => g.IsDown).ToArray ())
			Lift (f);
	}

	static void Finger (FingerGestures.Finger f, FingerEvent e)
	{
		e.Finger = f;
		e.Position = f.Position;
		string message = e is FingerDownEvent ? "OnFingerDown" : e is FingerUpEvent ? "OnFingerUp" : "OnFingerMove";
		foreach (FingerListenner l in UnityEngine.Object.FindObjectsOfType (typeof(FingerListenner)))
			l.SendMessage (message, e, SendMessageOptions.DontRequireReceiver);
	}
}
