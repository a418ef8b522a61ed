/*
 * Turns presses on four UI widgets into input state. v is -1 while left is held and 2 while right
 * is held, and releasing one side falls back to the other if it is still held. inputjump latches
 * true on each click, and inputcrouch follows the crouch press.
 */
using UnityEngine;

public class ButtonController : MonoBehaviour {

	public GameObject left;
	public GameObject right;
	public GameObject jump;
	public GameObject crouch;

	public float v;
	public bool inputjump;
	public bool inputcrouch;

	public bool b_left;
	public bool b_right;

	// Use this for initialization
	void Start () {
		UIEventListener.Get (left).onPress += Left;
		UIEventListener.Get (right).onPress += Right;

		UIEventListener.Get (jump).onClick += Jump;
		UIEventListener.Get (crouch).onPress += Crouch;
	}

	void Left(GameObject t, bool state){
		b_left = state;
		if(state){
			v=-1;
		}
		else{
			if(b_right)
				v=2;
			else
				v=0;
		}
	}

	void Right(GameObject t, bool state){
		b_right = state;
		if (state) {
			v=2;
		} else {
			if(b_left)
				v=-1;
			else
				v=0;
		}
	}

	void Jump(GameObject t){
		inputjump = true;
		print ("jump");
	}

	void Crouch(GameObject t, bool state){
		inputcrouch = state;
		print ("Crouch");
	}
}
