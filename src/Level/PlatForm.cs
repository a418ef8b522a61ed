using UnityEngine;

// One platform of the course. next is the following one; a player falling toward next below its
// dropPoint plays the ledge drop; crouching on an isMoving one plays the moving crouch; a free one
// does not hold the player to its surface.
public class PlatForm : MonoBehaviour {
	public PlatForm next;
	public Transform dropPoint;
	public bool isMoving;
	public bool free;
}
