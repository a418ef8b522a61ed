using UnityEngine;

public class CameraTarget : MonoBehaviour {

	
	public GameObject car;

	float x;

	// Use this for initialization
	void Start () {
		x = car.transform.position.x;
		gameObject.transform.position=new Vector3 (x, gameObject.transform.position.y, gameObject.transform.position.z);
	}

	
	// Update is called once per frame
	void LateUpdate () {
		if (car.transform.position.x != x) {
			gameObject.transform.Translate (new Vector3 (car.transform.position.x - x, 0, 0));
			x = car.transform.position.x;
		}
	}
}
