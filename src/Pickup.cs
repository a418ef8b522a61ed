using UnityEngine;

// A star on the course (GameController.star, shown again on a restart): the player who touches it
// picks it up (GameController.getStar).
public class Pickup : MonoBehaviour
{
	void Awake ()
	{
		GameController.instance.star = gameObject;
	}

	void OnTriggerEnter (Collider other)
	{
		if (!GameController.instance.isReplay) {
			GameController.instance.getStar ();
			gameObject.active = false;
		}
	}
}
