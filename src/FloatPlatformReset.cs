/// <summary>
/// After the base restore, makes every stored rigidbody kinematic, stopping at the first empty slot
/// of tt.
/// </summary>
public class FloatPlatformReset : Reset {

	public override void doit () {
        base.doit();
        for (int i = 0; i < this.num; i++)
        {
            if (this.tt[i] == null)
                return;
            if (tt[i].rigidbody != null)
            {
                this.tt[i].rigidbody.isKinematic = true;
            }
        }
	}
}
