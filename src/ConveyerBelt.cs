using UnityEngine;

// The player standing on it is carried at speed (ThirdPersonController.LateUpdate).
public class ConveyerBelt : MonoBehaviour {
	public Vector3 speed;
}
