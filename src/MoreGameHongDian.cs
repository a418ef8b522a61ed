/*
 * Destroys its own game object during Awake when either check below holds.
 */
using UnityEngine;
using Privedex.Constant;

public class MoreGameHongDian : MonoBehaviour {

	// Use this for initialization
	void Awake () {
		if(Privedex.Constant.MyEnvironment.GetInstance().yindao)
		{
			Destroy(this.gameObject);
			return;
		}
		// Any non-null read of the MoreGame file also removes the object.
		if(FileUtils.getInstance().ReadFile("MoreGame") != null)
		{
			Destroy(this.gameObject);
			return;
		}
	}	
}
