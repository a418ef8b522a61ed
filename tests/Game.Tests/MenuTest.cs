using UnityEngine;
using Xunit;

// A player past the tutorial, going from the main menu to the level list and the character page.
public abstract class MenuTest : GameTest
{
	protected void Write (string key, object value)
	{
		Application.persistentDataPath = data;
		FileUtils.getInstance ().WriteFile (key, value);
	}

	// A click that changes the scene: a frame for Loading to hand on, one for the next scene's Start.
	protected void Go (string button)
	{
		Click (button);
		Host.Frames (2);
	}

	protected void ToGameList ()
	{
		Write ("Novice", "yes");
		Launch ();
		Go ("level");
		Assert.Equal ("GameList", Application.loadedLevelName);
	}

	protected void ToCharacter ()
	{
		ToGameList ();
		Go ("lvlist_1/lv_01/gogogo");
		Assert.Equal ("Character", Application.loadedLevelName);
	}

	protected bool Shown (string path)
	{
		return Host.Find (path) != null;
	}
}
