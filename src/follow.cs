using UnityEngine;

public class follow : MonoBehaviour
{
	public Transform tt;
	public Vector3 s = Vector3.zero;
	// Use this for initialization
	void Start () {
		if (tt == null) {
			Destroy(this);
			enabled = false;
		}
	}
	
	// Update is called once per frame
	void Update () {
		transform.position = tt.position + s;
	}
}
