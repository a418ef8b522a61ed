using UnityEngine;

// A trap that waits wt seconds, then rises height units out of its pit and sinks back once every
// period seconds; t is the time since it started.
public class Pitfall : MonoBehaviour {
	public float wt;
	public float t;
	public float height = 2f;
	public float period = 2f;

	void Update () {
		if (wt > 0f) {
			wt -= Time.deltaTime;
			return;
		}
		float y = Mathf.Abs(Mathf.Sin(t * Mathf.PI / period));
		t += Time.deltaTime;
		transform.position += Vector3.up * height * (Mathf.Abs(Mathf.Sin(t * Mathf.PI / period)) - y);
	}
}
