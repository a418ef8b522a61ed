/*
 * Destroys its own GameObject when the device is high level and scene 1 reports complete.
 */
using UnityEngine;

using Privedex.Constant;
public class EndlessLock2 : MonoBehaviour {

	// Use this for initialization
	void Awake () {
	    if(SysInfoManager.SysLevelHigh && MyAchievement.GetInstance().Scene_complete(1)==1){
			Destroy(gameObject);
		}
	}
}
