/*
 * open sets t.default_item and hides the Android feature view; choose selects t through t.group.
 */
using Jalrinor.Cs;
using Jalrinor.UI;
using UnityEngine;

//点开商店时定向到钻石商店界面
public class ShopOpen : MonoBehaviour
{
		public NGUIToggle t;
		public void open ()
		{
				t.default_item = true;
				testAndroid.hideFeatureview();
		}
	
		public void choose ()
		{
				t.group.Choose (t);
		}
}
