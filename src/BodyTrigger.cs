/*
 * Climbs to the nearest ancestor (or itself) whose name contains "car", then calls that object's
 * ThirdPersonController.trigger when a collider enters from at or above this object's height, but
 * only while it is controllable and not restarting.
 */
using UnityEngine;

public class BodyTrigger : MonoBehaviour {

	public GameObject car;

	private int collision;
	private bool daodi;

	private bool c;

	// Use this for initialization
	void Awake () {
		findFather();
		c = false;
		daodi = false;
		print("asd");
	}

	void findFather(){
		Transform p = gameObject.transform;
		while(!p.name.Contains("car")){
			p = p.parent;
		}
		car = p.gameObject;
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerEnter(Collider collider){
		if (car.GetComponent<ThirdPersonController> ().isControllable && !car.GetComponent<ThirdPersonController> ().isRestart) {
			if(collider.gameObject.transform.position.y>=transform.position.y)
				car.GetComponent<ThirdPersonController>().trigger ();

		}
	}
}
