using System.Collections;
using Jalrinor.Scenes;
using UnityEngine;
using Xunit;

// A level reached as the Character scene leaves it, and the player's moves in it.
public abstract class PlayTest : GameTest
{
	protected GameController game { get { return GameController.instance; } }
	protected ThirdPersonController player { get { return game.playerController; } }

	// The level as the Character scene leaves it (stage, level, character, outfit, booster), reached through Loading.
	protected void Play (int stage = 1, int level = 1, string scene = "Playing", int character = 1, int cloth = 1, int item = 1, bool replay = false)
	{
		Host.Launch (data, "Loading");
		env.Replay = replay;
		env.Scene = stage;
		env.Lv = level;
		env.Character = character;
		env.Cloth = cloth;
		env.Item = item;
		SceneManager.GetInstance ().SetSceneParams ("Loading", new Hashtable { { "Scene", scene } });
		Host.Frames (10);
	}

	// The steering finger held on the left half and swiped right: the player runs.
	protected FingerGestures.Finger Run (int frames)
	{
		FingerGestures.Finger f = Host.Hold (200, 240, 300, 240);
		Host.Frames (frames);
		return f;
	}

	protected void At (float x, float y)
	{
		Assert.Equal (x, player.transform.position.x, 1);
		Assert.Equal (y, player.transform.position.y, 1);
	}

	// From the start over the gap (a tap on the right half jumps) to the finish.
	protected void Finish ()
	{
		FingerGestures.Finger f = Run (130);
		Host.Touch (600, 240);
		for (int i = 0; i < 150 && !player.win; i++)
			Host.Frames (1);
		Host.Lift (f);
	}

	// Running on into the water without jumping, until the fall costs the life.
	protected void Fall ()
	{
		while (game.gamestart && game.player_die)
			Host.Frames (1);
		FingerGestures.Finger f = Run (1);
		for (int i = 0; i < 300 && !game.player_die; i++)
			Host.Frames (1);
		Host.Lift (f);
	}
}
