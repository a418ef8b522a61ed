/*
 * Shows or hides its object and every child; subclasses may override both.
 */
using UnityEngine;

// NGUIToggle 的页面
public class NGUITogglePage : MonoBehaviour {

	public virtual void show ()
	{
		gameObject.SetActiveRecursively (true);
	}

	public virtual void unShow ()
	{
		gameObject.SetActiveRecursively (false);
	}
}
