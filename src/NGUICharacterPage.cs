/*
 * show walks down from this transform activating objects. A node with a CharacterItem gets show()
 * and its children are skipped.
 */
using UnityEngine;

public class NGUICharacterPage : NGUITogglePage {
	
	void doShow(Transform t)
	{
		CharacterItem ci = t.GetComponent<CharacterItem>();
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
