/*
 * Same walk as the character page, stopping at each ClothItem, whose show() is called.
 */
using UnityEngine;

public class NGUIClothPage : NGUITogglePage {
	
	void doShow(Transform t)
	{
		ClothItem ci = t.GetComponent<ClothItem>();
		t.gameObject.active = true;
		if(ci)
		{
			ci.show();
		}
		else
		{
			for(int i = 0;i < t.GetChildCount();i++)
			{
				doShow(t.GetChild(i));
			}
		}
	}
	
	public override void show()
	{
		doShow(transform);
	}
}
