/*
 * Runs the timed coin offer. Awake restores the round start, saved as ticks under "purchase",
 * starts and saves a new round once 48 hours have passed, and always hides the page. A successful
 * buy swaps this page for purchase_finish.
 */
using UnityEngine;
using System;
using Jalrinor.Cs;
using Privedex.Constant;
using Privedex.Info;

// 限时优惠: 每 48 小时一轮, 用钻石换金币
public class NGUIPurchase : MonoBehaviour {

	//本轮开始时间
	public DateTime purchase;
	public GameObject purchase_finish;

	void Awake ()
	{
		FileUtils data = FileUtils.getInstance ();
		string s = data.ReadFile ("purchase");
		if (s != null)
			purchase = new DateTime (long.Parse (s));
		if (MyUtil.DateDiffTime (DateTime.Now, purchase).TotalHours >= 48) {
			purchase = DateTime.Now;
			data.WriteFile ("purchase", purchase.Ticks);
		}
		gameObject.SetActiveRecursively (false);
	}

	//钻石不足或金币将到上限时返回 false
	public bool buy ()
	{
		Coin offer = new Coin ();
		offer.cost_diamond = 100;
		offer.coin = 10000;
		if (!MyEnvironment.GetInstance ().buyCoin (offer))
			return false;
		// Reports the hours left in the round, truncated: bought 10.5 hours in, (int)10.5 is 10,
		// so 38 is logged.
		Singleton<FlurryLogger>.Instance.LimitedOffer_Purchase (offer.coin, 48 - (int)MyUtil.DateDiffTime (DateTime.Now, purchase).TotalHours);
		gameObject.SetActiveRecursively (false);
		purchase_finish.SetActiveRecursively (true);
		return true;
	}
}
