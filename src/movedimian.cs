using UnityEngine;

// Moving platform: waits wait_time, moves at speed for tt seconds, then turns back and waits again.
// wt is the time into the current leg; the player rides along while wt >= wait_time.
public class movedimian : MonoBehaviour {
	public Vector3 speed;
	public float wait_time;
	public float wt;
	public float tt = 1f;

	void Start () {
		// MovePlatformReset.doit needs set() to have run once.
		MovePlatformReset r = GetComponent<MovePlatformReset>();
		if (r != null)
			r.set();
	}

	void Update () {
		wt += Time.deltaTime;
		if (wt < wait_time)
			return;
		if (wt >= wait_time + tt) {
			wt = 0f;
			speed = -speed;
			return;
		}
		transform.position += speed * Time.deltaTime;
	}
}
