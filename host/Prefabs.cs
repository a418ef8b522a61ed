using UnityEngine;

// The blank prefabs the code loads with Resources.Load: blank objects with the components the code looks for.
public static partial class Prefabs
{
	static readonly string[] sounds = {
		"Music_Win", "Music_Fail", "Music_Menu", "Effect_button", "Effect_step", "Effect_run", "Effect_splash",
		"Effect_jump", "Effect_land_common", "Effect_land_heavy", "Effect_punch", "Effect_wheel", "Effect_impact",
		"Effect_moveplatform", "Effect_buy_booster", "Effect_fire", "Effect_star"
	};

	public static void Register ()
	{
		foreach (string s in sounds)
			Sound (s);
		for (int i = 1; i <= 4; i++)
			foreach (string s in new[] { "Music_Playing_", "Effect_booster", "Effect_hit_0", "Effect_jump_0", "Effect_scream_0" })
				Sound (s + i);
		Levels ();
		Characters ();
		EndlessPieces ();
		Outfits ();
	}

	// A sound: an AudioSource with a one-second blank clip; the menu and level music loop.
	static void Sound (string name)
	{
		GameObject go = new GameObject (name);
		AudioSource source = go.AddComponent<AudioSource> ();
		source.playOnAwake = false;
		source.loop = name.StartsWith ("Music_Menu") || name.StartsWith ("Music_Playing");
		source.clip = new AudioClip ();
		source.clip.name = name;
		source.clip.length = 1;
		Resources.Register ("Audio/prefeb/" + name, go);
	}
}
