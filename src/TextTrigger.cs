/*
 * The first time a collider enters after the game has started, shows gesture num-1 through tc;
 * showing blocks any repeat.
 */
using UnityEngine;

public class TextTrigger : MonoBehaviour
{
	public int num;
	public TextController tc;
	private bool showing;
	void OnTriggerEnter (Collider collider)
	{
		if(GameController.instance.gamestart && !showing){
			showing = true;
			tc.ShowGesture(num-1);
		}
	}
}
