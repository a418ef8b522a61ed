/*
 * Shows the currently selected item. refresh displays its icon at full alpha when at least one is
 * owned; otherwise it switches to the Item_Shop_jia sprite with its TweenAlpha running. Start
 * calls refresh once, and it is public so it can be called again later.
 */
using UnityEngine;
using Privedex.Constant;
using Jalrinor.UI;
using Privedex.Info;

public class NGUIItemPage : MonoBehaviour {
	
	public UISprite icon;
	public UILabel num;
	
	//环境
	private MyEnvironment environment;
	public NGUIToggle t;
	
	void Start () {
		environment=MyEnvironment.GetInstance();
		refresh();
	}
	
	public void refresh()
	{
		if (environment.getItem (environment.Item).count > 0) {
			icon.spriteName=environment.getItem (environment.Item).icon;
			icon.alpha=1;
			icon.GetComponent<TweenAlpha>().enabled=false;
		}
		else{
			icon.GetComponent<TweenAlpha>().enabled=true;
			icon.spriteName="Item_Shop_jia";
		}
	}
}
