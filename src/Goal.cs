using UnityEngine;

// The finish line on a level's end piece "E": the player who reaches it stands there and wins
// (GameController.Win and its win point).
public class Goal : MonoBehaviour
{
	void OnTriggerEnter (Collider other)
	{
		GameController game = GameController.instance;
		if (!game.isReplay) {
			game.win = transform;
			game.Win ();
		}
	}
}
