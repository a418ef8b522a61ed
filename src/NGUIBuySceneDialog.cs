/*
 * Shows the cost and unlock label for a level item. buy asks the environment to buy the level set
 * by the last show call and refreshes the item only on success.
 */
using UnityEngine;
using Privedex.Constant;

public class NGUIBuySceneDialog : MonoBehaviour {
	
	MyEnvironment environment = MyEnvironment.GetInstance();
	
	public UILabel cost;
	public UILabel unlock;
	
	NGUILvItem l;
	
	public void show(NGUILvItem l)
	{
		this.l = l;
		cost.text = l.l.cost+"";
		unlock.text = "解锁 "+ l.scene + " - " + l.lv;
		this.gameObject.SetActiveRecursively(true);
		GGManager.Log("解锁界面");
	}
	
	public bool buy()
	{
		bool r = environment.buyLevel(l.l);
		if(r) l.refresh();
		return r;
	}
}
