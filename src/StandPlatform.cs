using UnityEngine;

// Marks a ledge the falling player can grab (BodyTrigger2).
public class StandPlatform : MonoBehaviour {
}
