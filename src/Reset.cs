/*
 * Captures the world position and Euler angles of an object and all of its descendants at Start.
 * doit puts them back and zeroes both velocities on non-kinematic rigidbodies.
 */
using UnityEngine;

public class Reset : MonoBehaviour {

    public Transform[] tt;
    public Vector3[] position;
    public Vector3[] eulerAngles;
    public int num;

    public virtual void Start()
    {
        this.tt = new Transform[30];
        this.position = new Vector3[30];
        this.eulerAngles = new Vector3[30];
        this.find(transform);
    }

    /// <summary>
    /// Depth-first walk that stores each transform at index num, parent before children; the arrays
    /// hold 30 entries, so a larger hierarchy throws an index error.
    /// </summary>
    public void find(Transform a)
    {
        this.tt[this.num] = a;
        this.position[this.num] = a.position;
        this.eulerAngles[this.num] = a.eulerAngles;
        this.num++;
        for (int i = 0; i < a.childCount; i++)
        {
            this.find(a.GetChild(i));
        }
    }

    public virtual void doit()
    {
        if (this.tt != null)
        {
            for (int i = 0; i < this.num; i++)
            {
                tt[i].position = this.position[i];
                tt[i].eulerAngles = this.eulerAngles[i];
                if (this.tt[i].rigidbody != null && !this.tt[i].rigidbody.isKinematic)
                {
                    this.tt[i].rigidbody.velocity = Vector3.zero;
                    this.tt[i].rigidbody.angularVelocity = Vector3.zero;
                }
            }
        }
    }
}
