/*
 * Replays tt from the start on each enable; once tt turns itself off, tells GameController that
 * the transition ended, then stops updating so it tells it only once.
 */
using UnityEngine;

public class NGUITransitionPage : MonoBehaviour {

	public TweenAlpha tt;
	public GameController game;
	void Awake ()
	{
		game = GameObject.Find ("GameController").GetComponent<GameController> ();
	}

	void OnEnable ()
	{
		tt.ResetToBeginning ();
		tt.enabled = true;
	}

	void Update ()
	{
		if (tt.enabled == false) {
			enabled = false;
			game.transitionEnd ();
		}
	}
}
