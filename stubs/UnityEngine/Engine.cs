// Stand-in for Unity's player loop and static services (Time, Input, Application, PlayerPrefs, Resources, Debug,
// Screen, SystemInfo, LayerMask). Engine is the stand-in's own API: the host (or a test) runs frames with it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class Engine
	{
		internal static readonly List<GameObject> objects = new List<GameObject> ();
		internal static readonly List<Behaviour> behaviours = new List<Behaviour> ();
		internal static readonly List<KeyValuePair<Object, float>> destroyQueue = new List<KeyValuePair<Object, float>> ();
		internal static string pendingLevel;
		internal static bool building;

		// The exceptions the scripts threw, logged as Unity logs them while the frame goes on; the host reads them.
		public static readonly List<Exception> errors = new List<Exception> ();

		// Builds the named scene's root objects; set by the host.
		public static Action<string> sceneBuilder;

		// Runs one frame: Start, FixedUpdate, Update, coroutines and invokes, LateUpdate, destroys, then a pending LoadLevel.
		public static void RunFrame (float step)
		{
			Time.frameCount++;
			Time.unscaledDeltaTime = step;
			Time.deltaTime = step * Time.timeScale;
			Time.time += Time.deltaTime;
			Time.realtimeSinceStartup += step;
			foreach (Behaviour b in behaviours.ToArray ())
				if (b.live && !b.started) {
					b.started = true;
					b.Call ("Start");
				}
			foreach (string method in new[] { "FixedUpdate", "Update" })
				foreach (Behaviour b in behaviours.ToArray ())
					if (b.live && b.started)
						b.Call (method);
			foreach (Behaviour b in objects.ToArray ().SelectMany (o => o.components.ToArray ()).OfType<Behaviour> ())
				if (b.awoken && !b.destroyed && b.go.activeInHierarchy)
					b.Tick ();
			foreach (Behaviour b in behaviours.ToArray ())
				if (b.live && b.started)
					b.Call ("LateUpdate");
			foreach (var d in destroyQueue.ToArray ())
				if (d.Value <= Time.time) {
					destroyQueue.Remove (d);
					d.Key.DestroyNow ();
				}
			Input.EndFrame ();
			if (pendingLevel != null)
				LoadNow ();
		}

		internal static void LoadNow ()
		{
			string level = pendingLevel;
			pendingLevel = null;
			foreach (GameObject go in objects.ToArray ())
				if (go.transform.parent == null && !go.keep && !go.asset)
					go.DestroyNow ();
			destroyQueue.RemoveAll (d => d.Key.destroyed);
			Application.loadedLevelName = level;
			if (sceneBuilder != null)
				Build (() => sceneBuilder (level));
		}

		// Runs the action with Awake and OnEnable held back, as a scene loads: every object and field first, then the
		// scripts of all active objects wake, object by object in the order they were made.
		public static void Build (Action action)
		{
			building = true;
			try {
				action ();
			} finally {
				building = false;
			}
			foreach (GameObject go in objects.ToArray ())
				go.Refresh (false);
		}

		// Forgets every object and resets time and input (tests start each case from here).
		public static void Reset ()
		{
			foreach (GameObject go in objects.ToArray ())
				if (go.transform.parent == null)
					go.DestroyNow ();
			objects.Clear ();
			behaviours.Clear ();
			destroyQueue.Clear ();
			pendingLevel = null;
			Time.time = Time.realtimeSinceStartup = Time.deltaTime = 0;
			Time.timeScale = 1;
			Time.frameCount = 0;
			Input.Clear ();
			Resources.assets.Clear ();
			Application.loadedLevelName = null;
			Application.quit = false;
			PlayerPrefs.values = null;
			AndroidJavaObject.calls.Clear ();
			errors.Clear ();
			SystemInfo.Reset ();
		}
	}

	public static class Time
	{
		public static float time, deltaTime, unscaledDeltaTime, realtimeSinceStartup, timeScale = 1;
		public static int frameCount;
	}

	public enum KeyCode { None, Escape, LeftAlt, LeftControl, LeftArrow, RightArrow, UpArrow, DownArrow, Space, Return }

	public static class Input
	{
		static readonly HashSet<string> held = new HashSet<string> (), down = new HashSet<string> (), up = new HashSet<string> ();
		static readonly Dictionary<string, float> axes = new Dictionary<string, float> ();
		public static int touchCount;

		// Stand-in API: the host presses and releases keys (KeyCode names) and buttons ("Jump", "Crouch", ...).
		public static void Press (string name)
		{
			held.Add (name);
			down.Add (name);
		}
		public static void Release (string name)
		{
			held.Remove (name);
			up.Add (name);
		}
		public static void SetAxis (string name, float value) { axes [name] = value; }

		internal static void EndFrame ()
		{
			down.Clear ();
			up.Clear ();
		}
		internal static void Clear ()
		{
			held.Clear ();
			EndFrame ();
			axes.Clear ();
			touchCount = 0;
		}

		public static bool anyKeyDown { get { return down.Count > 0; } }
		public static bool GetKey (KeyCode key) { return held.Contains (key.ToString ()); }
		public static bool GetKeyDown (KeyCode key) { return down.Contains (key.ToString ()); }
		public static bool GetKeyUp (KeyCode key) { return up.Contains (key.ToString ()); }
		public static bool GetButton (string name) { return held.Contains (name); }
		public static bool GetButtonDown (string name) { return down.Contains (name); }
		public static bool GetButtonUp (string name) { return up.Contains (name); }
		public static float GetAxisRaw (string name)
		{
			float v;
			return axes.TryGetValue (name, out v) ? v : 0;
		}
	}

	public static class Application
	{
		public static string loadedLevelName;
		public static bool quit;
		public static string persistentDataPath = Path.Combine (Path.GetTempPath (), "unity-standin");

		public static void LoadLevel (string name)
		{
			Engine.pendingLevel = name;
		}
		public static void Quit ()
		{
			quit = true;
		}
	}

	// Keeps its values in a file of tab-separated lines under persistentDataPath.
	public static class PlayerPrefs
	{
		internal static Dictionary<string, string> values;
		static string file;

		static Dictionary<string, string> Values {
			get {
				string path = Path.Combine (Application.persistentDataPath, "PlayerPrefs.txt");
				if (values == null || file != path) {
					file = path;
					values = File.Exists (path)
						? File.ReadAllLines (path).Select (l => l.Split ('\t')).ToDictionary (p => Uri.UnescapeDataString (p [0]), p => Uri.UnescapeDataString (p [1]))
						: new Dictionary<string, string> ();
				}
				return values;
			}
		}

		static void Set (string key, string value)
		{
			Values [key] = value;
			Directory.CreateDirectory (Application.persistentDataPath);
			File.WriteAllLines (file, values.Select (p => Uri.EscapeDataString (p.Key) + "\t" + Uri.EscapeDataString (p.Value)));
		}

		public static string GetString (string key, string defaultValue)
		{
			string v;
			return Values.TryGetValue (key, out v) ? v : defaultValue;
		}
		public static void SetString (string key, string value) { Set (key, value); }
		public static void SetInt (string key, int value) { Set (key, value.ToString ()); }
	}

	public static class Resources
	{
		internal static readonly Dictionary<string, Object> assets = new Dictionary<string, Object> ();

		// Stand-in API: the host registers what a path loads. A registered GameObject is an asset, outside the scene.
		public static void Register (string path, Object asset)
		{
			GameObject go = asset as GameObject;
			if (go != null) {
				go.asset = true;
				go.Refresh ();
			}
			assets [path] = asset;
		}

		public static Object Load (string path) { return Load (path, typeof(Object)); }
		public static Object Load (string path, Type type)
		{
			Object found;
			if (assets.TryGetValue (path, out found) && type.IsInstanceOfType (found))
				return found;
			// Missing art: a blank placeholder of the asked type.
			Object blank;
			if (type == typeof(GameObject) || type == typeof(Object)) {
				GameObject go = new GameObject (path.Substring (path.LastIndexOf ('/') + 1), true);
				go.asset = true;
				blank = go;
			} else {
				blank = (Object)Activator.CreateInstance (type);
				blank.name = path.Substring (path.LastIndexOf ('/') + 1);
			}
			assets [path] = blank;
			return blank;
		}

		public static void UnloadUnusedAssets ()
		{
		}
	}

	public static class Debug
	{
		public static TextWriter output = Console.Error;
		public static void Log (object message) { output.WriteLine (message); }
		public static void LogWarning (object message) { output.WriteLine ("Warning: " + message); }
		public static void LogError (object message) { output.WriteLine ("Error: " + message); }
		public static void LogException (Exception exception)
		{
			output.WriteLine (exception);
			Engine.errors.Add (exception);
		}
	}

	public static class Screen
	{
		public static int width = 800, height = 480;
	}

	// This machine's figures; a test may set others for a run (Engine.Reset puts these back).
	public static class SystemInfo
	{
		public static int processorCount, systemMemorySize;

		static SystemInfo () { Reset (); }

		internal static void Reset ()
		{
			processorCount = Environment.ProcessorCount;
			systemMemorySize = (int)(GC.GetGCMemoryInfo ().TotalAvailableMemoryBytes / (1024 * 1024));
		}
	}

	public struct LayerMask
	{
		// The project's layers: its masks use ground = 16 and UI = 19.
		static readonly string[] names = { "Default", "TransparentFX", "Ignore Raycast", "", "Water", "", "", "", "", "", "", "", "", "", "", "", "ground", "", "", "UI" };

		public static int NameToLayer (string name) { return Array.IndexOf (names, name); }
	}
}
