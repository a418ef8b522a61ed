using UnityEngine;

// A surface moved by something else (a parent, physics). position is where it stood at the end of
// the last frame, so the player standing on it moves by as much as it moved since.
public class Slide : MonoBehaviour {
	public Vector3 position;
	private Vector3 last;

	void Start () {
		last = transform.position;
	}

	void Update () {
		position = last;
	}

	void LateUpdate () {
		last = transform.position;
	}
}
