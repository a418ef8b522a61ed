/*
 * Holds a length and two PlatForm references that can be set on a scene object.
 */
using UnityEngine;

public class Attribute : MonoBehaviour {

    public float Length;
    public PlatForm start;
    public PlatForm end;
}
