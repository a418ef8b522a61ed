/// <summary>
/// After the base restore, turns gravity off and zeroes velocity on each stored rigidbody, stopping
/// at the first empty slot.
/// </summary>
public class BallReset : Reset {

	public override void doit () {
        base.doit();
        for (int i = 0; i < this.num; i++) {
            if (this.tt[i] == null)
                return;
            if (tt[i].rigidbody != null)
            {
                this.tt[i].rigidbody.useGravity = false;
                this.tt[i].rigidbody.velocity = UnityEngine.Vector3.zero;
            }
        }
	}
}
