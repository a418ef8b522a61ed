/*
 * Shows one diamond pack and buys it. Start finds the labels, loads the pack by number from the
 * environment, and shows its cost and diamond amount. buy passes that same pack to buyDiamond.
 */
using UnityEngine;
using Privedex.Constant;
using Privedex.Info;

public class NGUIDiamondItem : MonoBehaviour {

	//全局
	public int num;
	private MyEnvironment environment;
	private Buck t;
	private UILabel text_num;
	private UILabel text_cost;
	
	private void find(Transform t){
		for(int i=0;i<t.GetChildCount();i++){
			find (t.GetChild(i));
		}
		if(t.name.Contains("num")){
			text_num=t.GetComponent<UILabel>();
		}
		if (t.name.Contains ("cost")) {
			text_cost = t.GetComponent<UILabel>();
		}
	}
	
	void Start () {
		find (this.transform);
		environment = MyEnvironment.GetInstance();
		find (this.transform);

		if (num == 0) {
			// When no number is set in the inspector, the last character of the object's name is
			// parsed, so a name ending in 3 loads pack 3.
			num=int.Parse(this.name.Substring(this.name.Length-1));
		}
		t = environment.getBuck (num);
		text_cost.text=""+t.cost;
		text_num.text="x"+t.diamond;
		}

	//购买
	public void buy(){
		GGManager.Log ("购买钻石");
		environment.buyDiamond (t);
	}
}
