using UnityEngine;

// Swings about its local x axis between -angle and angle degrees at speed degrees a second; zuo is
// the direction.
public class SwingBoard : MonoBehaviour {
	public bool zuo;
	public float speed = 90f;
	public float angle = 45f;

	void Update () {
		transform.Rotate((zuo ? speed : -speed) * Time.deltaTime, 0, 0);
		float a = transform.localEulerAngles.x;
		if (a > 180f)
			a -= 360f;
		if (zuo && a >= angle)
			zuo = false;
		else if (!zuo && a <= -angle)
			zuo = true;
	}
}
