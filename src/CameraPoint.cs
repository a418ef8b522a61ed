/*
 * Registers itself with the game's CPManager on start. When its trigger is entered outside a
 * replay, it becomes the player controller's current camera point, which SmoothFollow reads.
 */
using UnityEngine;

public class CameraPoint : MonoBehaviour {
	public Vector3 distance = new Vector3(0.4f, 3, 7);
	
	Camera c;

	public CameraPoint next;
	public CameraPoint last;
	GameController game;
	ThirdPersonController car;
	CPManager CP;
	
	// Use this for initialization
	void Start () {
		game = GameController.instance;
		if (game != null) {
			CP=game.cp;
			CP.Add(this);
		}
	}
	
	void OnTriggerEnter(Collider collider) {
		if(game==null){
			game=GameController.instance;
		}
		;
		if (game.isReplay) {
			return;
		}
		
		c = Camera.mainCamera;
		c.GetComponent<SmoothFollow>();
		game.playerController.cp=this;
	}
}
