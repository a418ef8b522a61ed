/*
 * Scrolls a scene list to one end and shows the up and down arrows from its scroll position. Start
 * hooks go to MyEnvironment.onHandleAction, which OnDestroy removes, and hooks scroll to the
 * view's value change. Update waits for the UIAnchor to switch off, then calls go once and
 * disables itself.
 */
using System.Collections;
using Privedex.Constant;
using UnityEngine;
public class ScenePageList : MonoBehaviour
{
		private UIScrollView s;
		private UIAnchor a;
		public GameObject up;
		public GameObject down;
		public float v;
		void Start ()
		{	
				s = GetComponent<UIScrollView> ();
				MyEnvironment.GetInstance ().onHandleAction += go;
				a = GetComponent<UIAnchor> ();
				s.onValuseChange += scroll;
		}

		IEnumerator DelayGoto (int a)
		{
				yield return new WaitForSeconds (0.4f);
				go (a);
		}

		private void scroll (float value)
		{
				v = value;
				// At 0 only the down arrow shows, at 1 only the up arrow, and both in between.
				if (value == 0) {
						up.SetActiveRecursively (false);
						down.SetActiveRecursively (true);
				} else if (value == 1) {
						up.SetActiveRecursively (true);
						down.SetActiveRecursively (false);
				} else {
						up.SetActiveRecursively (true);
						down.SetActiveRecursively (true);
				}
		}

		private void go (int a)
		{
				// The argument is ignored; levels above 6 scroll by 1 and all others by -1.
				if (MyEnvironment.GetInstance ().Lv > 6) {
						s.Scroll (1f);
				} else {
						s.Scroll (-1f);
			
				}
		}

		void Update ()
		{
				if (!a.enabled) {
						enabled = false;
						go (1);
				}
		}

		void OnDestroy ()
		{
				MyEnvironment.GetInstance ().onHandleAction -= go;
		}

}
