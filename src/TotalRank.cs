/*
 * A toggle page that caches its UIScrollView in Awake; show and unShow only call the base page,
 * and notify activates a transform and every descendant recursively.
 */
using Jalrinor.Cs;
using Jalrinor.UI;
using Privedex.Constant;
using UnityEngine;

public class TotalRank:NGUITogglePage
{
		UIScrollView sv;
		int p;

		void Awake ()
		{
				sv = GetComponent<UIScrollView> ();
		}

		void notify (Transform t)
		{
				t.gameObject.active = true;
				for (int i = 0; i<t.GetChildCount (); i++) {
						notify (t.GetChild (i));
				}
		}

		public override void show ()
		{
				base.show ();
		}
	
		public override void unShow ()
		{
				base.unShow ();
		}
	
}
