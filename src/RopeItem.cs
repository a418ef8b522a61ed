/*
 * Passes every trigger entry on this object on to the EndRope component on end.
 */
using UnityEngine;

public class RopeItem : MonoBehaviour {
	public GameObject end;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnTriggerEnter(Collider collider){
		end.GetComponent<EndRope>().OnTriggerEnter(collider);
	}
}
