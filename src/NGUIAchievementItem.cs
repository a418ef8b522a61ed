/*
 * One row in the achievements list. Awake binds its child widgets by name and finds the
 * NGUIMainPage above it. It then takes the next number from the parent NGUIAchievementList, loads
 * that achievement from the environment and fills the labels. refresh picks the claimed, claimable
 * or in-progress view. Reward grants the diamonds and marks the achievement claimed.
 */
using UnityEngine;
using System;
using Privedex.Constant;
using Privedex.Info;
using Jalrinor.Cs;

public class NGUIAchievementItem : MonoBehaviour {

	Achievement a;
	public int num;
	public UILabel id;
	public UILabel description;
	public UILabel money;
	public UILabel text;
	public UILabel progress_text;
	public UISprite icon;
	public UISprite baoshi;
	public UISlider progress_bar;
	public GameObject complete;
	public GameObject receive;
	public GameObject bg;
	public GameObject progress_page;
	public GameObject progress_in;
	MyEnvironment environment;
	
	int count;
	
	NGUIMainPage ui;
	
	public int type;			// 0 是不需要对时间的成就，1是按分钟显示成就进度的成就，如Missile_lv1,2是按小时显示成就进度的成就，如Missile,
	
	/// <summary>
	/// Post-order search that includes t itself, so for a duplicated name an ancestor overrides its
	/// descendants.
	/// </summary>
	void find(Transform t)
	{
		for(int i=0;i<t.GetChildCount();i++)
		{
			find(t.GetChild(i));
		}
		string name = t.name;
		if(name.Equals("progress_in"))
		{
			progress_in = t.gameObject;
		}
		if (name.Equals("progress_text"))
		{
			progress_text = t.GetComponent<UILabel>();
		}
		if(name.Equals("progress_bar"))
		{
			progress_bar = t.GetComponent<UISlider>();
		}
		if(name.Equals("progress_page"))
		{
			progress_page = t.gameObject;
		}
		if (name.Equals("id"))
		{
			id = t.GetComponent<UILabel>();
		}
		if(name.Equals("description"))
		{
			description = t.GetComponent<UILabel>();
		}
		if(name.Equals("money"))
		{
			money = t.GetComponent<UILabel>();
		}
		if(name.Equals("icon"))
		{
			icon = t.GetComponent<UISprite>();
		}
		if (name.Equals("jingbi_01"))
		{
			baoshi = t.GetComponent<UISprite>();
		}
		if(name.Equals("complete"))
		{
			complete = t.gameObject;
		}
		if(name.Equals("receive"))
		{
			receive = t.gameObject;
		}
		if(name.Equals("bg"))
		{
			bg = t.gameObject;
		}
		if(name.Equals("clalm"))
		{
			text = t.GetComponent<UILabel>();
		}
	}
	
	/// <summary>
	/// Walks up from t until an object with NGUIMainPage is found. If there is none, the walk
	/// reaches a null parent and throws.
	/// </summary>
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
	
	void Awake()
	{
		find(gameObject.transform);
		findf(gameObject.transform);
		
		// Numbers follow the order in which sibling rows run Awake: 1 is renamed 01, while 12
		// stays 12.
		num = this.transform.parent.GetComponent<NGUIAchievementList>().Num();
		if(num < 10)
		{
			name = "0" + num;
		}	
		else
		{
			name = "" + num;
		}
	
		environment = MyEnvironment.GetInstance();
		
		a = environment.getAchievement(num);
		
		money.text = "x"+a.reward;
		description.text = a.description;
		id.text = a.name;
		icon.spriteName = a.icon;
		// A description that spans two lines gets double the stretched label height.
		if(a.description.Contains("\n"))
		{
			UIStretch us = description.GetComponent<UIStretch>();
			us.relativeSize.y *= 2;
		}
		
		GGManager.Log("id:"+id.text);
		GGManager.Log("description:"+description.text);
		
		refresh();
	}
	
	void OnEnable()
	{
	
	}

	
	void refreshDate()
	{
		
		
	}

	
	public void refresh()
	{		
		a.refresh();
		
		// Uses integer division; with type 1, num 150 and target 600 show 2 / 10.
		if(a.complete == 0)
		{
			if(type == 0)
				progress_text.text =   a.num + " / " + a.target_num;
			else if (type == 1)
				progress_text.text = (a.num / 60) + " / " + (a.target_num / 60);
			else if (type == 2)
				progress_text.text = (a.num / 3600) + " / " + (a.target_num/3600) ;
		}
		
		if(a.have == 1)
		{
			complete.active = true;
			receive.SetActiveRecursively(false);
			money.gameObject.SetActiveRecursively(false);
		}
		else{
			complete.active = false;
			money.gameObject.SetActiveRecursively(true);

			if(a.complete == 1)
			{
				receive.SetActiveRecursively(true);
				progress_page.SetActiveRecursively(false);
				// Each refresh of a completed but unclaimed row adds one to the main page's award
				// reminder.
				ui.Award_Remind_add();
			}
			else
			{
				receive.SetActiveRecursively(false);
				progress_page.SetActiveRecursively(true);
				
				// Float ratio, so 3 of 4 gives 0.75. At zero the fill object progress_in is
				// hidden.
				progress_bar.value = a.num*1.0f/a.target_num;

				if(progress_bar.value == 0)
				{
					progress_in.active = false;
				}
			}
		}
		
		bg.SetActiveRecursively(true);
		icon.gameObject.SetActiveRecursively(true);
		id.gameObject.SetActiveRecursively(true);
		description.gameObject.SetActiveRecursively(true);
	}
	
	public void Reward()
	{
		// The reminder is decremented while the row is still claimable. have is then saved before
		// refresh, so the row shows as claimed and does not add to the reminder again.
		ui.Award_Remind_sub();
		a.have = 1;
		a.save();
		environment.Diamond += a.reward;
		Singleton<FlurryLogger>.Instance.Bucks_Out("Achievements", a.reward);
		refresh();
	}
}
