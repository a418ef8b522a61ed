/*
 * Saves the Pitfall's wt at Start; after the base restore, doit puts wt back and sets t to zero.
 */
using UnityEngine;

[RequireComponent(typeof(Pitfall))]
public class PitfallReset : Reset {

    private Pitfall b;

    private float wt;

	public override void Start () {
        this.b = base.GetComponentInChildren<Pitfall>();
        this.wt = b.wt;
        base.Start();
	}
	public override void doit () {
        base.doit();
        this.b.wt = this.wt;
        b.t = 0.0f;
	}
}
