/*
 * Runs a character and cloth selection screen over the shared MyEnvironment. Awake loads the
 * current scene's background, closes the shop, binds the ShopOpen children whose names contain
 * cash, diamond or power, and hooks drags on drag_view to spin the character list. ButtonClick
 * routes each UI event, by button name or attached component, to fastbuy purchases, shop panels or
 * the chooseCharacter and chooseCloth selectors, which write the picks back to the environment.
 * The "next" button starts a level only when power is positive and the chosen character and cloth
 * are owned. The "back" button and Escape both end in back, which loads the Loading scene with a
 * target scene.
 */
using UnityEngine;
using System.Collections;
using Jalrinor.Cs;
using Jalrinor.UI;
using Jalrinor.Cs;
using Jalrinor.Scenes;

using Privedex.Constant;
using Privedex.Info;

public class CharacterButtonListenner:UIButtonListenner {
	
	public SceneManager scenemanager;
	public Transform characters_list;
	
	public FastBuy fastbuy;
	MyEnvironment environment;
	
	public CharacterItem current_character;
	int character;
	
	public GameObject drag_view;
	
	public NGUIItemPage item_page;
	public ItemInformation item_information;
	
	void ondrag(GameObject t,Vector2 p){
		// Yaw changes by -80 degrees per unit of horizontal drag per second; e.g. p.x = 10 at a
		// deltaTime of 0.02 turns the list by -16 degrees.
		characters_list.localRotation *= Quaternion.Euler(0, - 80 * p.x * Time.deltaTime, 0);
	}
	
	public void chooseCloth(ClothItem c){
		// Picking the cloth already stored in the environment does nothing, and a missing material
		// also leaves the model and environment unchanged.
		if(c.num==environment.Cloth) return;
		// The material path is Character/Cloth/<character num>/<cloth num>, e.g.
		// Character/Cloth/2/3.
		Material tmp=Resources.Load("Character/Cloth/"+current_character.num+"/"+c.num) as Material;
		if(tmp==null) return;
		current_character.character.GetComponentInChildren<SkinnedMeshRenderer>().material=tmp;
		environment.Cloth = c.num;
	}
	
	public void chooseCharacter(CharacterItem c){
		// character is seeded from environment.Character in Awake, so clicking the selected slot
		// is ignored; current_character must already be set (the selected CharacterItem assigns
		// itself in its Awake) before another slot is chosen.
		if(c.num==character) return;
		current_character.Unchoose();
		
		current_character = c;
		character = c.num;
		if(environment!=null) environment.Character=character;
		c.Choose();
	}
	
#region UI Layout
	public override void Awake ()
	{
		GGManager.hideBanner();
		base.Awake ();
		environment= MyEnvironment.GetInstance();
		// The background prefab comes from Resources at Scenes/<scene>/Background and is
		// instantiated into the current scene.
		string path="Scenes/"+environment.Scene+"/Background";
		GameObject background=Instantiate(Resources.Load(path,typeof(GameObject))) as GameObject;
		
		GGManager.OperationMain();
		scenemanager=SceneManager.GetInstance();
		closeShop();
		
		ShopOpen[] tmp=GetComponentsInChildren<ShopOpen>();
		foreach(ShopOpen i in tmp){
			// Matching is by substring, so any child ShopOpen whose name contains the word is
			// bound, and a later match overwrites an earlier one.
			if(i.name.Contains("cash")) cash=i;
			if(i.name.Contains("diamond")) diamond=i;
			if(i.name.Contains("power")) power=i;
		}
		
		character = environment.Character;
		
		UIEventListener.Get(drag_view).onDrag+=ondrag;
		
		fastbuy.close();
	}
	void back() {
		Hashtable hashtable=new Hashtable();
		if(environment.endless) {
			hashtable.Add("Scene","Main");
		}else{
			hashtable.Add("Scene","GameList");
		}
		scenemanager.SetSceneParams("Loading",hashtable);
		Application.LoadLevel("Loading");
	}
	/// <summary>
	/// Branches are tested top to bottom with substring or component checks, so the first match
	/// wins; unmatched buttons return false.
	/// </summary>
	public override bool ButtonClick (UIEvent button)
	{
		if(button.name.Contains("fast_buy_")){
			if(button.name.Contains("yes")){
				// If the purchase fails, the diamond shop opens when fastbuy shows a diamond price
				// and the cash shop otherwise; the log tag depends on fastbuy.type, with 0 logged
				// as a character purchase.
				if(fastbuy.buy()){
					
					fastbuy.dress();
					
					fastbuy.close();
				}else{
					if(fastbuy.diamond.active) {diamond.open();}else{cash.open();}
					if(fastbuy.type==0) {
						Singleton<FlurryLogger>.Instance.Shop_Open("BuyCharacter");
						toggleNotify(shop);
					}else{
						Singleton<FlurryLogger>.Instance.Shop_Open("BuyCloth");
						toggleNotify(shop);
					}
				}
			}else{
				fastbuy.close();
			}
			return true;
		}else if(button.name.Contains("back")) {
			back();
			return true;
		}else if(button.name.Contains("next")) {
			// The checks run in order: power first, then character ownership, then cloth
			// ownership, and power is deducted only after all three pass.
			if(environment.Power<=0){
				power.open();
				toggleNotify(shop);
				Singleton<FlurryLogger>.Instance.Shop_Open("Powerless");
				return true;
			}
			
			Character tmp=environment.getCharactor(environment.Character);
			if(tmp.have==0){
				fastbuy.show(tmp);
				return true;		
			}
			Clothes tmp2=environment.getCloth(environment.Character,environment.Cloth);
			if(tmp2.have==0){
				fastbuy.show(tmp2);
				return true;
			}
			
			environment.Power-=1;
			
			
			// Target scene: Endless in endless mode; otherwise Playing on high-level devices and
			// Playing_low on others.
			Hashtable hashtable=new Hashtable();
			if(environment.endless){
				hashtable.Add("Scene","Endless");
			}else if(SysInfoManager.SysLevelHigh){
				hashtable.Add("Scene","Playing");
			}else{
				hashtable.Add("Scene","Playing_low");
			}
			
			scenemanager.SetSceneParams("Loading",hashtable);
			GGManager.showAD(3);
			Application.LoadLevel("Loading");
			return true;
		}else if(button.name.Contains("shop_quit")) {
			closeShop();
			return true;
		}else if(button.name.Contains("shop_open")){
			button.GetComponent<ShopOpen>().open();
			toggleNotify(shop);
			GGManager.showAD(3);
			Singleton<FlurryLogger>.Instance.Shop_Open("ClickShop");
			return true;
		}else if(button.name.Contains("shop_buy_diamond")){
			NGUIDiamondItem tmp=button.transform.parent.GetComponent<NGUIDiamondItem>();
			tmp.buy();
			return true;
		}else if(button.name.Contains("shop_buy_coin")){
			NGUICoinItem tmp=button.transform.parent.GetComponent<NGUICoinItem>();
			if(!tmp.buy()){
				diamond.choose();
			}
			return true;
		}else if(button.name.Contains("shop_buy_power")){
			if(!environment.buyPower()) {
				diamond.choose();
			}
			return true;
		}else if(button.name.Contains("shop_buy_max_power")){
			environment.buyMaxPower();
			testAndroid.purchase(0);
			return true;
		}else if(button.GetComponent<CharacterItem>()){
			chooseCharacter(button.GetComponent<CharacterItem>());
			return true;
		}else if(button.GetComponent<NGUIItemPage>()!=null){
			button.GetComponent<NGUIItemPage>().t.group.Choose(button.GetComponent<NGUIItemPage>().t);
			return true;
		}else if(button.name.Contains("buy_chararcter")){
			CharacterItem tmp=button.transform.parent.GetComponent<CharacterItem>();
			
			fastbuy.show(tmp);
			return true;
		}else if(button.GetComponent<ClothItem>()){
			chooseCloth(button.GetComponent<ClothItem>());
			return true;
		}else if(button.name.Contains("buy_cloth")){
			ClothItem tmp=button.transform.parent.GetComponent<ClothItem>();
			
			fastbuy.show(tmp);
			return true;
		}else if(button.GetComponent<NGUIItem>()!=null){
			button.GetComponent<NGUIItem>().choose();
			item_page.refresh();
			return true;
		}else if(button.name.Equals("buy_item")){
			// A failed item purchase opens the cash shop; a successful one plays the buy sound,
			// selects the item and redraws the page.
			if(!button.transform.parent.GetComponent<NGUIItem>().buy()){
				cash.open();
				toggleNotify(shop);
				Singleton<FlurryLogger>.Instance.Shop_Open("BuyItem");
			}else{
				AudioManager.Instance.Buybooster();
				button.transform.parent.GetComponent<NGUIItem>().choose();
				item_page.refresh();
			}
			return true;
		}else if(button.name.Contains("item_information")){
			
			item_information.show(button.transform.parent.GetComponent<NGUIItem>().item);
			return true;
		}else if(button.name.Contains("item_tips_ok")){
			item_information.gameObject.SetActiveRecursively(false);
			return true;
		}
		
		return false;
	}
#endregion
	
	/// <summary>
	/// Escape closes the topmost open layer in this order: shop, fastbuy, item information; it
	/// leaves the screen only when none of them is open.
	/// </summary>
	void Update(){
		if(Input.GetKeyDown(KeyCode.Escape)){
			if(shop.active){
				shop.gameObject.SetActiveRecursively(false);
			}else if(fastbuy.gameObject.active) {
				fastbuy.close();
			}else if(item_information.gameObject.active) {
				item_information.gameObject.SetActiveRecursively(false);
			}else{
				back();
			}
		}
	}
}
