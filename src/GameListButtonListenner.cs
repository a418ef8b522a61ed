/*
 * Drives the level list screen. Button clicks are routed by object name to launching a level,
 * unlocking one, opening shop tabs or buying items. Awake shows an ad, hides the banner, caches
 * the shop tab buttons, hides the shop and the unlock dialog, and subscribes SceneChange to the
 * environment's onHandleAction. OnDestroy removes that handler again. The left and right arrows
 * follow the current scene, and Escape backs out one layer at a time.
 */
using UnityEngine;
using System.Collections;
using Jalrinor.Scenes;
using Jalrinor.UI;
using Privedex.Constant;
using Jalrinor.Cs;
using Privedex.Info;

public class GameListButtonListenner : UIButtonListenner {

	new public SceneManager scenemanager;
	MyEnvironment environment;
	
	public NGUIBuySceneDialog buy_scene_dialog;
	
	public UIScrollView scroll;

	public UILabel star;
	

	public GameObject left,right;
	
	/// <summary>
	/// Matches ShopOpen children by name substring. A name containing several keys fills each
	/// matching field, and a later match overwrites an earlier one.
	/// </summary>
	void find()
	{
		ShopOpen[] so = transform.GetComponentsInChildren<ShopOpen>();
		foreach(ShopOpen so_in in so)
		{
			if(so_in.name.Contains("diamond"))
			{
				diamond = so_in;
			}
			if(so_in.name.Contains("cash"))
			{
				cash = so_in;
			}
			if (so_in.name.Contains("power"))
			{
				power = so_in;
			}
		}
	}
	public override void Awake()
	{
		base.Awake();

		GGManager.showAD(3);

		GGManager.hideBanner();
		
		find();

		environment = MyEnvironment.GetInstance();
			
		scenemanager = SceneManager.GetInstance();
		
		shop.gameObject.SetActiveRecursively(false);
		
		buy_scene_dialog.gameObject.SetActiveRecursively(false);
		
		star.text = "" + environment.Star;
		
		environment.onHandleAction += this.SceneChange;
		
		// Called directly once so the arrows are correct before any onHandleAction event arrives.
		SceneChange(environment.Scene);
	}
	
	public override void OnDestroy()
	{
		base.OnDestroy();
		environment.onHandleAction -= this.SceneChange;
	}
	
	void showBuyLevel(NGUILvItem l)
	{
		buy_scene_dialog.show(l);
	}
	
	/// <summary>
	/// Returns true when a branch handled the name and false otherwise. Checks run in order and
	/// most use Contains, so the first substring that matches wins.
	/// </summary>
	public override bool ButtonClick(UIEvent button)
	{
		if (button.name.Equals("gogogo"))
		{
			
			NGUILvItem l = button.transform.parent.GetComponent<NGUILvItem>();
			// A level that is not owned (have 0) swallows the click without loading anything.
			if(l.l.have == 0){
				return true;
			}
			environment.Lv = l.lv;
			
			Hashtable ht = new Hashtable();
		
			
			// Both branches go through the Loading scene and pass the target as its Scene
			// parameter: Character when SysLevelHigh is set, Playing_low otherwise.
			if(SysInfoManager.SysLevelHigh)
			{
				GGManager.showAD(3);
				ht.Add("Scene","Character");
				scenemanager.SetSceneParams("Loading",ht);
				Application.LoadLevel("Loading");
			}
			else
			{
				ht.Add("Scene","Playing_low");
				scenemanager.SetSceneParams("Loading",ht);
				Application.LoadLevel("Loading");
			}
			return true;
			
		}

		if(button.name.Equals("locked"))
		{
			NGUILvItem l = button.transform.parent.GetComponent<NGUILvItem>();
			showBuyLevel(l);
			return true;
		}
		
		if(button.name.Contains("back"))
		{
			Application.LoadLevel("Main");
			return true;
		}
		
		
		if(button.name.Contains("shop_open"))
		{
			button.GetComponent<ShopOpen>().open();
			toggleNotify(shop.transform);
			Singleton<FlurryLogger>.Instance.Shop_Open("ClickShop");
			return true;
		}
		// shop_quit only counts while the shop is active; otherwise it falls through to later
		// checks.
		if(shop.active && button.name.Contains("shop_quit"))
		{
			CloseShop();
			return true;
		}
		if(button.name.Contains("shop_buy_diamond"))
		{
			NGUIDiamondItem di = button.transform.parent.GetComponent<NGUIDiamondItem>();
			di.buy();
			return true;
		}
		if(button.name.Contains("shop_buy_coin"))
		{
			NGUICoinItem di = button.transform.parent.GetComponent<NGUICoinItem>();
			
			// A failed coin purchase switches to the diamond tab instead.
			if(!di.buy())
			{
				diamond.choose();
			}

			return true;
		}
		if(button.name.Contains("shop_buy_power"))
		{
			if(environment.buyPower() == false)
			{
				diamond.choose();
			}
			return true;
		}
		if(button.name.Contains("shop_buy_max_power"))
		{
			environment.buyMaxPower();
			testAndroid.purchase(0);
			return true;
		}
		if(button.name.Contains("buy_scene_no"))
		{
			buy_scene_dialog.gameObject.SetActiveRecursively(false);
			return true;
		}
		if(button.name.Contains("buy_scene_yes"))
		{
			if(buy_scene_dialog.buy() == true)
			{
				buy_scene_dialog.gameObject.SetActiveRecursively(false);
			}
			else
			{
				// The unlock failed, so the diamond tab and the shop panel open and UnlockLevel is
				// logged as the source.
				diamond.open();
				toggleNotify(shop.transform);
				Singleton<FlurryLogger>.Instance.Shop_Open("UnlockLevel");
			}
			return true;
		}
		
		
		return false;
	}
	
	void SceneChange(int scene)
	{
		// Both arrows are reset first. Scene 1 then hides left and scene 4 hides right, so scenes
		// 2 and 3 show both.
		left.active = true;
		right.active = true;
		if(scene == 1)
		{
			left.active = false;
		}
		if(scene == 4)
		{
			right.active = false;
		}
	}

	void CloseShop()
	{
		testAndroid.showFeatureview();
		shop.gameObject.SetActiveRecursively(false);
	}
	
	void Update(){
		// Escape closes the topmost layer in order: the shop, then the unlock dialog, otherwise
		// back to Main.
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			if(shop.active)
			{
				CloseShop();
			}
			else if(buy_scene_dialog.gameObject.active)
			{
				buy_scene_dialog.gameObject.SetActiveRecursively(false);
			}
			else{
				Application.LoadLevel("Main");
			}
		}
	}
}
