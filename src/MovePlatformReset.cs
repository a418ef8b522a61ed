/*
 * set snapshots a movedimian's speed, wt and tt together with the hierarchy, and doit writes them
 * back. Start is empty here, so set must run before doit.
 */
using UnityEngine;

public class MovePlatformReset : Reset
{

    private movedimian m;

    public Vector3 speed;

    private float wt;
    private float xx;

    public override void Start()
    {
    }

    public override void doit()
    {
        base.doit();
        this.m.tt = this.xx;
        this.m.wt = this.wt;
        this.m.speed = this.speed;
    }

    public void set()
    {
        this.m = GetComponent<movedimian>();
        this.speed = this.m.speed;
        this.wt = m.wt;
        this.xx = this.m.tt;
        this.tt = new Transform[30];
        this.position = new Vector3[30];
        this.eulerAngles = new Vector3[30];
        this.find(transform);
    }
}
