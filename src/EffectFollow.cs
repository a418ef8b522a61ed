/*
 * Moves by the same amount the target tt moved since the last frame, keeping their offset; pp
 * stores tt's last seen position.
 */
using UnityEngine;

public class EffectFollow : MonoBehaviour {
    public Vector3 pp;
    public GameObject tt;
	void Update () {
		if (tt.transform.position != pp)
		{
			transform.position += tt.transform.position - pp;
            pp = tt.transform.position;
		}
	}
}
