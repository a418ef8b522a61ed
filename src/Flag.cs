using UnityEngine;

// Marks the endless mode's flag (EndlessManager.flag).
public class Flag : MonoBehaviour {
}
