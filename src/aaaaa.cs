using UnityEngine;

public class aaaaa : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// FixedUpdate is called once per physics step
	void FixedUpdate () {

        this.transform.position = this.transform.position;
	}
}
