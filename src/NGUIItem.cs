/*
 * Represents one selectable, buyable item in a list. Awake finds the child widgets and marks the
 * item selected when its number matches the environment's current item. OnEnable refreshes its
 * labels from the environment each time it is shown. choose, unchoose and buy keep the board
 * sprite and count label in step with the shared ItemList and environment.
 */
using UnityEngine;
using Privedex.Constant;
using Jalrinor.UI;
using Privedex.Info;

public class NGUIItem : MonoBehaviour {
	public UISprite s;
	public UISprite icon;
	public UILabel cost;
	public UILabel count;
	public UILabel u_name;
	public Item item;
	
	public int num;
	public int cc;
	private MyEnvironment environment;
	public ItemList list;
	
	private void find(Transform t){
		for(int i=0;i<t.GetChildCount();i++){
			find (t.GetChild(i));
		}
		if (t.name.Equals ("board")) {
			s=t.GetComponent<UISprite>();
		}
		if (t.name.Equals ("item_cost")) {
			cost=t.GetComponent<UILabel>();
		}
		if(t.name.Equals("shuliang")){
			count=t.GetComponent<UILabel>();
		}
		if(t.name.Equals("item_name")){
			u_name=t.GetComponent<UILabel>();
		}
		if (t.name.Equals ("icon")) {
			icon=t.GetComponent<UISprite>();
		}
	}
	
	
	void Awake () {
		environment=MyEnvironment.GetInstance();
		find (this.transform);
		if (num == 0) {
			num=int.Parse(this.name.Substring(this.name.Length-1));
		}
		// Sprite 3 marks the selected board and 4 the unselected one, matching what choose and
		// unchoose set.
		if (num == environment.Item) {
			list.choose(this);
			if(s)
				s.spriteName="3";
		}else if(s) s.spriteName="4";
		}

	void OnEnable(){
		item = environment.getItem (num);
		if (item != null) {
			u_name.text=item.item_name;
			icon.spriteName=item.icon;
			count.text=""+item.count;
			cost.text=""+item.item_coin;
		}
	}

	//选中道具
	public void choose(){
		// Choosing the already selected item does nothing, so the list is not told again.
		if (num == environment.Item) {
			return;
		}
		environment.Item = num;
		list.choose (this);
		if(s)
			s.spriteName="3";
	}
	
	//未选中
	public void unchoose(){
		if(s)
			s.spriteName="4";
	}
	//购买
	public bool buy()
	{
		// The count label is reread from item only after buyItem reports success.
		if(environment.buyItem(num)){
			count.text=""+item.count;
			return true;
		}
		return false;
	}
}
