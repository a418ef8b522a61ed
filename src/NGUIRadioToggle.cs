/*
 * A settings switch. Awake picks the child objects by name, show activates the "on" or the "off"
 * child to match the setting chosen by type, and Click flips that setting and then redraws.
 */
using UnityEngine;
using Privedex.Constant;

// 设置开关, 显示子项 on 或 off
public class NGUIRadioToggle : MonoBehaviour {

	//0 声音, 1 通知, 2 重播, 3 反转
	public int type;
	private GameObject on;
	private GameObject off;

	void Awake ()
	{
		for (int i = 0; i < transform.GetChildCount (); i++) {
			GameObject go = transform.GetChild (i).gameObject;
			// A child whose name contains both "on" and "off" is taken for both, and a later
			// matching child replaces an earlier one.
			if (go.name.Contains ("on"))
				on = go;
			if (go.name.Contains ("off"))
				off = go;
		}
	}

	void OnEnable ()
	{
		show ();
	}

	public void Click ()
	{
		MyEnvironment environment = MyEnvironment.GetInstance ();
		if (type == 0)
			AudioManager.Instance.Toggle ();
		else if (type == 1)
			environment.Notifacation = !environment.Notifacation;
		else if (type == 2)
			environment.Replay = !environment.Replay;
		else
			environment.Invert *= -1;
		show ();
	}

	void show ()
	{
		MyEnvironment environment = MyEnvironment.GetInstance ();
		bool b;
		// Any type above 2 is treated as the invert setting, which shows as on when Invert is -1.
		if (type == 0)
			b = environment.Voice;
		else if (type == 1)
			b = environment.Notifacation;
		else if (type == 2)
			b = environment.Replay;
		else
			b = environment.Invert == -1;
		on.SetActiveRecursively (b);
		off.SetActiveRecursively (!b);
	}
}
