/*
 * One level button, whose GameObject name must be its level number. Awake finds its sprite,
 * labels, star objects and pages by child name. It then subscribes to the environment's scene and
 * level events. SetScene reloads the level record and redraws the button; setLevel highlights the
 * button whose lv equals the selected level. OnDestroy removes both handlers.
 */
using UnityEngine;
using Privedex.Constant;
using Jalrinor.Scenes;
using Privedex.Info;

public class LvButtonListener : MonoBehaviour {
	
	string choose = "button_02";
	string unchoose = "button";
	
	float time;
	
	public int star;
	
	public int lv;
	public int scene;
	
	UILabel time_text;
	UILabel lv_name_text;
	
	public GameObject[] star_a;
	public GameObject[] star_b;
	
	string key;
	
	public GameObject page_locked;
	public GameObject page_lv;
	
	Level l;
	UISprite s;
	
	
	void Awake()
	{
		star_a = new GameObject[3];
		star_b = new GameObject[3];
		
		find(transform);
		
		scene = MyEnvironment.GetInstance().Scene;
		// The name is parsed and then replaced; for example "3" gives lv 3 and the object is
		// renamed lv_3.
		lv = int.Parse(name);
		name = "lv_" + lv;
		
		MyEnvironment.GetInstance().onHandleAction += this.SetScene;
		MyEnvironment.GetInstance().onLevelChange += this.setLevel;

		// Run directly once so the button reflects the current state before any event fires.
		SetScene(scene);
		setLevel(MyEnvironment.GetInstance().Lv);
	}
	
	void Choose()
	{
		s.spriteName = choose;
	}
	void Unchoose()
	{
		s.spriteName = unchoose;
	}
	
	void setLevel(int lv)
	{
		if(this.lv == lv)
		{
			Choose();
		}
		else
		{
			Unchoose();
		}
	}
	
	void SetScene(int scene)
	{
		this.scene = scene;
		// Lookup key in info; for example scene 2, level 5 gives level_2_5.
		key = "level_"+scene+"_"+lv;
		
		
		lv_name_text.text = scene + "-" + lv;
				
		l = MyEnvironment.GetInstance().info[key] as Level;
		
		star = l.star;
		int t = l.best_time;
		// Formats best_time seconds as zero-padded mm:ss; for example 125 gives 02:05.
		int m = t/60;
		int s = t%60;
		string ss = ""+m;
		string sss = ""+s;
		if(m < 10) 
		{
			ss = "0"+ss;
		}
		if(s < 10)
		{
			sss = "0"+sss;
		}
		time_text.text = ss +":"+ sss;
		
		if(l.have == 1)
		{
			page_locked.SetActiveRecursively(false);
			page_lv.SetActiveRecursively(true);
		}
		else
		{
			page_locked.SetActiveRecursively(true);
			page_lv.SetActiveRecursively(false);
		}
		
		// Hides star_a slots from star upward and star_b slots below star. With star 2, star_b[0],
		// star_b[1] and star_a[2] are hidden.
		for (int i = star; i < 3 ; i++)
		{
			star_a[i].active = false;
		}
		for (int i = 0; i < star; i++)
		{
			star_b[i].active = false;
		}
	}
	
	void OnDestroy()
	{
		MyEnvironment.GetInstance().onHandleAction -= this.SetScene;
		MyEnvironment.GetInstance().onLevelChange -= this.setLevel;
	}
	
	/// <summary>
	/// Searches every descendant of t but not t itself. When several share a name, the one visited
	/// last wins.
	/// </summary>
	void find(Transform t)
	{
		for (int i = 0; i < t.GetChildCount(); i++)
		{
			Transform child_t = t.GetChild(i);
			find(child_t);
			if (child_t.name.Equals("button_01"))
			{
				s = child_t.GetComponent<UISprite>();
			}
			if (child_t.name.Equals("time"))
			{
			
				time_text = child_t.GetComponent<UILabel>();
			}
			if (child_t.name.Equals("lv"))
			{
				lv_name_text = child_t.GetComponent<UILabel>();
			}
			
			if (child_t.name.Equals("star_a_01"))
			{
				star_a[0] = child_t.gameObject;
			}
			if (child_t.name.Equals("star_a_02"))
			{
				star_a[1] = child_t.gameObject;
			}
			if (child_t.name.Equals("star_a_03"))
			{
				star_a[2] = child_t.gameObject;
			}
			if (child_t.name.Equals("star_b_01"))
			{
				star_b[0] = child_t.gameObject;
			}
			if (child_t.name.Equals("star_b_02"))
			{
				star_b[1] = child_t.gameObject;
			}
			if (child_t.name.Equals("star_b_03"))
			{
				star_b[2] = child_t.gameObject;
			}
			if (child_t.name.Equals("button_lv"))
			{
				page_lv = child_t.gameObject;
			}
			if (child_t.name.Equals("button_locked"))
			{
				page_locked = child_t.gameObject;
			}
		}
	}
}
