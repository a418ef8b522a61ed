using UnityEngine;

// first is true on a fresh copy of a prefab and false once the piece has started, so a clone of a
// running piece keeps the rope it copied instead of building another (RopeScripte).
public class SceneDeleteTrigger : MonoBehaviour {
	public bool first = true;

	void Start () {
		first = false;
	}
}
