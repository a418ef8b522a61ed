/*
 * Saves the SwingBoard's zuo flag at Start and puts it back after the base hierarchy reset.
 */
using UnityEngine;

public class SwingBoardReset : Reset {
    private SwingBoard b;

    private bool zuo;

	public override void Start () {
        this.b = base.GetComponentInChildren<SwingBoard>();
        this.zuo = b.zuo;
        base.Start();
	}
	public override void doit () {
        base.doit();
        b.zuo = this.zuo;
	}
}
