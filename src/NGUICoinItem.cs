/*
 * One coin pack. Start binds its number and cost labels, loads the Coin record for num and shows
 * its diamond cost and coin count. buy hands that record to the environment.
 */
using UnityEngine;
using Privedex.Constant;

public class NGUICoinItem : MonoBehaviour {
	
	public int num;
	
	MyEnvironment environment;
	UILabel text_num,text_cost;
	Privedex.Info.Coin t;
	
	void find(Transform t)
	{
		for (int i = 0; i < t.GetChildCount(); i++)
		{
			find(t.GetChild(i));
		}
		if (t.name.Contains("num"))
		{
			text_num = t.GetComponent<UILabel>();
		}
		if (t.name.Contains("cost"))
		{
			text_cost = t.GetComponent<UILabel>();
		}
	}
	
	void Start () 
	{
		find(transform);
		environment = MyEnvironment.GetInstance();
		if(num == 0)
		{
			// With num unset, the name's last character is used; for example coin_3 gives 3, so
			// only single digits fit.
			num = int.Parse(this.name.Substring(name.Length - 1));
		}
		t = environment.getCoin(num);
		text_cost.text = ""+t.cost_diamond;
		text_num.text = "x"+t.coin;
	}
	
	public bool buy()
	{
		GGManager.Log("购买金币");
		return environment.buyCoin(t);
	}
}
