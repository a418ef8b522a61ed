/*
 * Holds a group of sibling platforms frozen until any one is struck by an object outside layer 16,
 * then releases them all to physics; low mode removes the behaviour, and replay playback ignores
 * collisions.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class FloatPlatform : MonoBehaviour {

	public Transform tan;
	GameController game;

	// Use this for initialization
	public void Awake () {
		game = GameObject.Find("GameController").GetComponent<GameController>();
		
		if(game.low){
			Destroy(this);
			return;
		}
		
		rigidbody.isKinematic = true;
		
		tan = transform.parent.FindChild("tan");
		
		game.replay.add(this.gameObject);
	}
	public void OnCollisionEnter(Collision collisionInfo){

			if(game != null && game.isReplay)
				return;
			
			if(collisionInfo.gameObject.layer != 16){
				// Every FloatPlatform under the shared parent, this one included, drops at once.
				foreach(FloatPlatform F in transform.parent.GetComponentsInChildren<FloatPlatform>()){
					F.gogogo();
				}
			}

		
	}
	public void gogogo(){
		rigidbody.isKinematic = false;
	}
	IEnumerator test(){
		yield return new WaitForSeconds(2);
		tan.rigidbody.isKinematic = false;
	}
}
