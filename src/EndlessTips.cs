/*
 * On devices that are not high level, sets the label to a prompt that endless mode needs a better
 * device.
 */
using UnityEngine;

public class EndlessTips : MonoBehaviour {
    public UILabel text;

	// Use this for initialization
	void Awake () {
        if (!SysInfoManager.SysLevelHigh)
        {
            text.text = "Promote your device\nto play EndlessMode.";
        }
	}
}
