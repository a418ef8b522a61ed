/*
 * Tints the sprite white when the device is high level and scene 1 reports complete (1), and gray
 * otherwise.
 */
using UnityEngine;

using Privedex.Constant;
public class EndlessLock : MonoBehaviour {

	// Use this for initialization
	void Awake () {
        if (SysInfoManager.SysLevelHigh && MyAchievement.GetInstance().Scene_complete(1)==1)
        {
            GetComponent<UISprite>().color = Color.white;
        }
        else
        {
            GetComponent<UISprite>().color = Color.gray;
        }
	}
}
