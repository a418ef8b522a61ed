using UnityEngine;

// Rocks about its local z axis, up to angle degrees either way, once every period seconds; t is
// the time since it started.
public class BalanceBeam : MonoBehaviour {
	public float t;
	public float angle = 20f;
	public float period = 4f;

	void Update () {
		float a = Mathf.Sin(t * 2f * Mathf.PI / period);
		t += Time.deltaTime;
		transform.Rotate(0, 0, angle * (Mathf.Sin(t * 2f * Mathf.PI / period) - a));
	}
}
