/*
 * Hides the UIWidget on enable, turns it back on at the third Update and then disables itself;
 * count is never reset, so a later enable restores the widget on the first Update.
 */
using Jalrinor.Cs;
using Jalrinor.UI;
using UnityEngine;

public class PositionChange:MonoBehaviour
{
        int count;
        void OnEnable ()
		{
				GetComponent<UIWidget> ().enabled = false;
		}

	void Update ()
		{
				count++;
				if (count < 3)
						return;
				GetComponent<UIWidget> ().enabled = true;
				enabled = false;
		}
}
