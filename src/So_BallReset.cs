/*
 * Saves the SO_Ball's zuo flag at Start and restores it after the base hierarchy reset.
 */
using UnityEngine;

public class So_BallReset : Reset {
    private SO_Ball b;

    private bool zuo;

	public override void Start () {
        this.b = base.GetComponentInChildren<SO_Ball>();
        this.zuo = b.zuo;
        base.Start();
	}
	public override void doit () {
        base.doit();
        b.zuo = this.zuo;
	}
}
