// Stands in for the Locomotion System's LegAnimator: the game only switches it on and off.
using UnityEngine;

public class LegAnimator : MonoBehaviour
{
}
