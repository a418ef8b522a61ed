/*
 * Pulses the alpha of the first three children's materials between 0 and 1 at 6 units per second,
 * one step per change() call, so the caller must invoke it every frame; from 1 it reaches 0 in
 * about 0.17 s.
 */
using UnityEngine;

public class shinning : MonoBehaviour
{
    private float a = 1;
    private float s = -6;
    private Material[] m = new Material[3];
    // Use this for initialization
    void Awake()
    {
        for (int i = 0; i < 3; i++)
        {
            m[i] = transform.GetChild(i).gameObject.GetComponent<MeshRenderer>().material;
        }
    }

    public void change()
    {
        a += s * Time.deltaTime;
        if (a < 0)
        {
            a = 0;
            s = 6;
        }
        if (a > 1)
        {
            a = 1;
            s = -6;
        }
        for (int i = 0; i < 3; i++)
            m[i].color = new Color(m[i].color.r, m[i].color.g, m[i].color.b, a);
    }
}
