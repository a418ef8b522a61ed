using UnityEngine;

// Bounces the player who lands on it; the stomp knocks the ball down (BallReset puts it back).
[RequireComponent(typeof(Rigidbody))]
public class ElasticBall : MonoBehaviour {

	public void trigger (float verticalSpeed) {
		rigidbody.useGravity = true;
		rigidbody.velocity += Vector3.up * verticalSpeed;
	}
}
