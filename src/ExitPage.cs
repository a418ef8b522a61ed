/*
 * Positions anchor t and the tt anchors each time the object is enabled. With AddFree set it
 * applies the final layout (t at 0.2, tt at 0.5) and disables itself. Otherwise it starts at 0.4
 * and 0.1, and Update switches to the final layout once testAndroid reports that no ad is showing.
 */
using UnityEngine;

public class ExitPage : MonoBehaviour {

	public UIAnchor[] tt;
	public UIAnchor t;
	bool guan;

	void OnEnable()
	{
		guan = false;
		if(Privedex.Constant.MyEnvironment.GetInstance().AddFree)
		{
			enabled = false;
			t.enabled = true;
			t.relativeOffset.y = 0.2f;
			for(int i = 0;i < tt.Length;i++)
			{
				tt[i].relativeOffset.y = 0.5f;
				tt[i].enabled = true;
			}
		}
		else{
			t.enabled = true;
			t.relativeOffset.y = 0.4f;
			for(int i = 0;i < tt.Length;i++)
			{
				tt[i].relativeOffset.y = 0.1f;
				tt[i].enabled = true;
			}
		}
	}

	void Update()
	{
		if(guan) return;
		if(testAndroid.isAdsShowing() == false)
		{
			t.relativeOffset.y = 0.2f;
			t.enabled = true;
			for(int i = 0;i < tt.Length;i++)
			{
				tt[i].relativeOffset.y = 0.5f;
				tt[i].enabled = true;
			}
			// Latches, so the layout switch and the ad query happen only once per enable.
			guan = true;
		}
	}
}
