/*
 * Restores the beam hierarchy through the base Reset and also sets the BalanceBeam component's t
 * to zero.
 */
using UnityEngine;

[RequireComponent(typeof(BalanceBeam))]
public class BalanceBeamReset : Reset {

    private BalanceBeam b;

	public override void Start () {
        this.b = base.GetComponentInChildren<BalanceBeam>();
        base.Start();
	}
	public override void doit () {
        base.doit();
        b.t = 0.0f;
	}
}
