/*
 * One day slot in the daily reward strip, numbered by its object name. init runs lazily on the
 * first show: it finds the widgets and the NGUIMainPage above, then computes today's slot p. show
 * marks slots as reached or masked. Get claims today's reward, either the cloth (1,3) or the
 * slot's cash.
 */
using UnityEngine;
using System.Collections;
using Privedex.Constant;

public class NGUIDateRewardItem : MonoBehaviour {
	
	public int num;
	

	public GameObject all;
	public GameObject receive;
	public GameObject mask;
	public GameObject get;
	
	public GameObject ot;
	
	public UISprite icon;
	
	public UILabel cash;
	
	bool has_init;
	
	NGUIMainPage ui;
	
	int p;
	
	MyEnvironment environment = MyEnvironment.GetInstance();
	
	void find(Transform t)
	{
		for(int i=0;i<t.GetChildCount();i++)
			find(t.GetChild(i));
		if(t.name.Equals("all"))
		{
			all = t.gameObject;
		}
		if(t.name.Equals("received"))
		{
			receive = t.gameObject;
		}
		if(t.name.Equals("mask"))
		{
			mask = t.gameObject;
		}
		if(t.name.Equals("cash"))
		{
			cash = t.GetComponent<UILabel>();
		}
		if(t.name.Equals("icon"))
		{
			icon = t.GetComponent<UISprite>();
		}
		if(t.name.Equals("get_daily_reward"))
		{
			get = t.gameObject;
		}
		if(t.name.Equals("out"))
		{
			ot = t.gameObject;
		}
	}
	
	void findf(Transform t)
	{
		if(t.GetComponent<NGUIMainPage>() != null)
		{
			ui = t.GetComponent<NGUIMainPage>();
		}
		else
		{
			findf(t.parent);
		}
	}
	
	/// <summary>
	/// Runs once; ui must be found before p can be computed.
	/// </summary>
	void init()
	{
		if(has_init)
		{
			return;
		}
		find(transform);
		findf(transform);
		
		// Maps the day count onto slots 1 to 7: daily_days 9 gives 8 % 7 + 1 = 2, and 7 gives 7.
		p = (ui.daily_days-1) %7+1;
		
		has_init = true;
		
		num = int.Parse(name);
		if(cash != null)
		{
			if(num != 7)
			{
				cash.text = "x"+environment.getAward(num).cash;
			}
			else
			{
				cash.text = "x1";
			}
			
		}
		// In an other_week with cloth (1,3) already owned, slot 7 shows the coin icon and its
		// award cash instead of x1.
		if(environment.getCloth(1,3).have == 1 && num == 7 && environment.other_week)
		{
			icon.spriteName = "manjingbi01";
			cash.text = "x"+environment.getAward(num).cash;
		}
		
		
		// Each slot other than today's first_got slot loses its get collider and receive
		// animation, leaving only that slot claimable.
		if(!(num == p && ui.first_got))
		{
			if(get.collider != null)
			{
				Destroy(get.collider);
			}
			Destroy(receive.animation);
		}
			
	}
	
	IEnumerator WaitAndPrint(float waitTime) {
		yield return new WaitForSeconds(waitTime);
		
		receive.animation.Play("Day1");
	}
	
	public void Get()
	{
		Destroy(get.collider);
		ui.GetDaily();
		ot.active = true;
		receive.active = true;
		
		receive.GetComponent<UISprite>().alpha = 1;
		receive.animation.Play("Day1");
		
		Privedex.Info.Clothes c = environment.getCloth(1,3);
		// Slot 7 grants cloth (1,3) if it is not yet owned. Any other case adds the slot's award
		// cash to Cash, logs it and adds it to the free-coins achievement count.
		if(num == 7 && c.have == 0)
		{
			c.have = 1;
			c.save();
		}
		else{
			int nn = environment.getAward(num).cash;
			environment.Cash += nn;
			Jalrinor.Cs.Singleton<FlurryLogger>.Instance.Coins_Out("DailyBonus",nn);
			MyAchievement.GetInstance().Get_free_coins += nn;
		}
	}
	
		
		
		
	
	public void show()
	{
		init();
		this.gameObject.active = true;
		// Slots up to today show as reached and later ones are masked. Today's receive sprite
		// stays transparent while it is still claimable.
		ot.active = num <= p;
		if(num == p && ui.first_got)
		{
			receive.GetComponent<UISprite>().alpha = 0;
		}
		receive.active = ot.active;
		mask.active = num > p;
		all.SetActiveRecursively(true);
	}
		
}
