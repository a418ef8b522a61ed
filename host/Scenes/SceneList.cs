public static partial class Scenes
{
	// The older stage menu: a button per stage ("scene_N_Button") hands GameList its stage.
	static void SceneList ()
	{
		Common ();
		UnityEngine.GameObject root = OldMenu ("SceneListMenu");
		for (int s = 1; s <= 4; s++)
			OldButton ("scene_" + s + "_Button", root);
		Add<SceneListButton> (root);
	}
}
