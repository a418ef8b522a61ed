using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Privedex.Constant;
using UnityEngine;

// Reads typed commands on stdin and prints what changed after each:
//   click NAME | key NAME | touch X Y | swipe X1 Y1 X2 Y2 | hold X1 Y1 X2 Y2 | lift | frames N
//   | rig keyboard|runner | android METHOD [ARG] | quit
// NAME is an object's name or the end of its path ("parent/child"); a key is a KeyCode name or a button ("Jump").
// rig builds an older player rig (host/Rigs.cs) into the running scene; its position is printed as it changes.
// android sends METHOD (with ARG) to the "AndroidReceiver" object, as the Java side does.
public static class Program
{
	static readonly Dictionary<UILabel, string> shown = new Dictionary<UILabel, string> ();
	static string scene, money, place, music;
	static int javaCalls;
	static Component rig;

	public static int Main (string[] args)
	{
		string data = args.Length > 0 ? args [0] : Path.Combine (Environment.GetFolderPath (Environment.SpecialFolder.LocalApplicationData), "game-data");
		Debug.output = TextWriter.Null;
		Host.Launch (data, args.Length > 1 ? args [1] : "Main");
		Host.Frames (2);
		Report ();
		string line;
		while (!Application.quit && (line = Console.ReadLine ()) != null) {
			string[] w = line.Trim ().Split (new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
			if (w.Length == 0)
				continue;
			Console.WriteLine ("> " + line.Trim ());
			switch (w [0]) {
			case "click":
				if (!Host.Click (string.Join (" ", w.Skip (1))))
					Console.WriteLine ("no button " + string.Join (" ", w.Skip (1)));
				break;
			case "key":
				Host.Key (w [1]);
				break;
			case "touch":
				Host.Touch (float.Parse (w [1]), float.Parse (w [2]));
				break;
			case "swipe":
				Host.Swipe (float.Parse (w [1]), float.Parse (w [2]), float.Parse (w [3]), float.Parse (w [4]));
				break;
			case "hold":
				Host.Hold (float.Parse (w [1]), float.Parse (w [2]), float.Parse (w [3]), float.Parse (w [4]));
				break;
			case "lift":
				Host.Lift ();
				break;
			case "frames":
				Host.Frames (int.Parse (w [1]));
				break;
			case "rig":
				rig = w.Length > 1 && w [1] == "runner" ? (Component)Rigs.Runner () : Rigs.Keyboard ();
				break;
			case "android":
				GameObject.Find ("AndroidReceiver").SendMessage (w [1], w.Length > 2 ? w [2] : null);
				break;
			case "quit":
				return 0;
			default:
				Console.WriteLine ("commands: click NAME | key NAME | touch X Y | swipe X1 Y1 X2 Y2 | hold X1 Y1 X2 Y2 | lift | frames N | rig keyboard|runner | android METHOD [ARG] | quit");
				continue;
			}
			Host.Frames (1);
			Report ();
		}
		if (Application.quit)
			Console.WriteLine ("the game quit");
		return 0;
	}

	// The scene, the visible labels whose text changed, the player's money and energy, where a rig is, the music that
	// plays, the Java calls made since the last report and the scripts' errors.
	static void Report ()
	{
		if (scene != Application.loadedLevelName) {
			scene = Application.loadedLevelName;
			shown.Clear ();
			Console.WriteLine ("scene: " + scene);
		}
		foreach (UILabel l in UnityEngine.Object.FindObjectsOfType (typeof(UILabel)).Cast<UILabel> ()) {
			string old;
			if (l.text != "" && (!shown.TryGetValue (l, out old) || old != l.text))
				Console.WriteLine ("  " + l.name + ": " + l.text.Replace ("\n", " "));
			shown [l] = l.text;
		}
		MyEnvironment e = MyEnvironment.GetInstance ();
		string now = string.Format ("coins {0}  diamonds {1}  energy {2}/{3}  stars {4}", e.Cash, e.Diamond, e.Power, e.Max_power, e.Star);
		if (now != money)
			Console.WriteLine (money = now);
		if (rig && rig.name + " at " + rig.transform.position != place)
			Console.WriteLine (place = rig.name + " at " + rig.transform.position);
		string playing = string.Join (", ", UnityEngine.Object.FindObjectsOfType (typeof(AudioSource)).Cast<AudioSource> ()
			.Where (a => a.isPlaying && a.name.StartsWith ("Music")).Select (a => a.name));
		if (playing != music && (music = playing) != "")
			Console.WriteLine ("  music: " + music);
		foreach (string call in AndroidJavaObject.calls.Skip (javaCalls))
			Console.WriteLine ("  android: " + call);
		javaCalls = AndroidJavaObject.calls.Count;
		foreach (Exception error in Engine.errors)
			Console.WriteLine ("error: " + error.GetType ().Name + ": " + error.Message + " " + error.StackTrace.Split ('\n') [0].Trim ());
		Engine.errors.Clear ();
	}
}
