/*
 * Drives the main menu. Awake hides the side panels, locates the shop tabs, and shows ads once
 * while environment.first_ads is set. It then works out the daily-login streak by comparing the
 * server date with the last date stored in FileUtils, opening the daily reward page on a day's
 * first launch. ButtonClick routes each button by name to panels, scene changes through Loading,
 * rewards and shop purchases. Update redraws the purchase countdown when a purchase page is set,
 * and lets Escape close the topmost open panel, in a fixed order, before quitting.
 */
using UnityEngine;
using System;
using System.Collections;
using Jalrinor.Scenes;
using Jalrinor.UI;
using Jalrinor.Cs;
using Privedex.Constant;
using Privedex.Info;

public class NGUIMainPage : UIButtonListenner {
	
	//独立的UI
	public GameObject AchievementPage;
	public GameObject SettingsPage;
	public GameObject DateAwardPage;
	public NGUIPurchase PurchasePage;
	
	//全局
	private SceneManager sceneManager;
	
	//环境
	private MyEnvironment environment;

	public FileUtils data;

	/// <summary>
	/// True while today's daily reward is still open; GetDaily clears it.
	/// </summary>
	public bool first_got;

	public int daily_days;

	public int p;
	public GameObject award_remind;
	public GameObject Credit;
	public GameObject Hlep;
	public UILabel award_remind_text;
	public UILabel daily_text;
	
	/// <summary>
	/// Per-day key written by GetDaily; its presence in FileUtils means that day's reward was
	/// taken.
	/// </summary>
	string first_key;
	public GameObject endless_tips;
	public GameObject purchase_finish;
	public UILabel time;
	public GameObject hongdian;
	public GameObject Exitpanel;

	private void showExitpanel(){
		Exitpanel.SetActiveRecursively(true);
		testAndroid.showExitview();
	}
	
	private void hideExitpanel(){
		Exitpanel.SetActiveRecursively(false);
		testAndroid.hideExitview ();
	}

	/// <summary>
	/// Awake checks only whether first_key exists, so the value written does not matter.
	/// </summary>
	public void GetDaily(){
       first_got=false;
		data.WriteFile(first_key,false);
	}
	public void Award_Remind_add(){
		p++;
		if(!award_remind.active){
			award_remind.SetActiveRecursively(true);
		}
		award_remind_text.text=""+p;
	}
	public void Award_Remind_sub(){
		p--;
		if(p==0){
			award_remind.SetActiveRecursively(false);
		}else{
		    award_remind_text.text=""+p;
		}
	}
	/// <summary>
	/// GetComponentsInChildren without the inactive flag skips inactive objects, so this must run
	/// while the shop is active. That is why Awake calls it before hiding the shop. When several
	/// names match, the last one wins.
	/// </summary>
	private void find(){
		ShopOpen[] arr = shop.GetComponentsInChildren<ShopOpen>();
		
		foreach(ShopOpen s in arr){
			if (s.name.Contains ("diamond")) {
				diamond= s;
			}
			if (s.name.Contains ("cash")) {
				cash= s;
			}
			if (s.name.Contains ("power")) {
				power= s;
			}
			
		}
	}

	/// <summary>
	/// Activates each object on the way down. An NGUIDateRewardItem is shown, and it or an
	/// NGUIToggle ends the descent, so their children are left as they are.
	/// </summary>
	private void DateAwardnotify(Transform t){
		
		NGUIDateRewardItem h = t.GetComponent<NGUIDateRewardItem> ();
		t.gameObject.active = true;
		if (h) {
			h.show();
		return ;}
		NGUIToggle ha=t.GetComponent<NGUIToggle>();
		if(ha){
			return;
		}
		for (int i=0; i<t.GetChildCount(); i++) {
			DateAwardnotify(t.GetChild (i));
		}
	}
	
	private void DailyBonusOpen(){
		DateAwardnotify (DateAwardPage.transform);
		Singleton<FlurryLogger>.Instance.DailyBonus_Open (daily_days);
	}
	
	
	public override void Awake ()
	{
		base.Awake ();
		GGManager.getwudian ();
		data = FileUtils.getInstance ();
		
		sceneManager = SceneManager.GetInstance ();
		environment = MyEnvironment.GetInstance ();
		hideExitpanel();
		AchievementPage.SetActiveRecursively (false);
		SettingsPage.SetActiveRecursively(false);
		find ();
		shop.gameObject.SetActiveRecursively (false);
		Credit.SetActiveRecursively (false);
		Hlep.SetActiveRecursively (false);
		endless_tips.SetActiveRecursively (false);
		GGManager.OperationObject(SettingsPage);
		GGManager.OperationMain ();
		purchase_finish.SetActiveRecursively (false);
		if (environment.first_ads) {
			environment.first_ads=false;
			testAndroid.showAds();

		}

		// getServerTime packs the date as year*10000 + month*100 + day. A negative value takes the
		// branch that keeps the stored streak, hides the reward page and asks for a network
		// connection.
		int server_date =testAndroid.getServerTime ();
		Clothes week =environment.getCloth(1,3) ;
		if (server_date < 0) {
			if(data.ReadFile("server_Continue_Days")!=null){
				daily_days=data.ReadInt("server_Continue_Days");
			}
			DateAwardPage.SetActiveRecursively(false);
			daily_text.text="Please connect to the network to receive a daily reward.";
			}else{
			//下载成功的日期
			int down_year = server_date / 10000;
			int down_month = (server_date % 10000) / 100;
			int down_day = server_date % 100;
			first_key="first_got"+down_year+"-"+down_month+"-"+down_day;

			DateTime down_date = new DateTime (down_year, down_month, down_day);
			if (data.ReadFile ("server_time_year") != null) {
				int n_year = int.Parse(data.ReadFile ("server_time_year"));
				int n_month = data.ReadInt ("server_time_month");
				int n_day = data.ReadInt ("server_time_day");
				daily_days = data.ReadInt ("server_Continue_Days");
				DateTime n_date = new DateTime (n_year, n_month, n_day);
				// date_dis is the day gap between the server date and the last stored date.
				// Exactly 1 extends the streak, so 3 becomes 4; any larger gap restarts it at 1. A
				// gap of zero or less is the same day, and the reward stays open only if first_key
				// was not yet written.
				double date_dis = MyUtil.DateDiffDay (down_date, n_date);
				MyAchievement.GetInstance ().No_game_days = (int)date_dis;
				if (date_dis > 0) {
					if (date_dis == 1) {
						daily_days ++;
					} else {
						daily_days = 1;
					}
					first_got = true;
				} else if (data.ReadFile (first_key) != null) {
					first_got = false;
				} else {  //date_dis<=0
						first_got = true;
					}
			}else {
					daily_days=1;
					first_got=true;
			}
			
			// Freshman players never have the page opened from here.
			if (first_got&&!environment.Freshman) {
				//当天第一次登陆
				DailyBonusOpen ();
			} else {
				
				DateAwardPage.SetActiveRecursively (false);
			}

			// Today's date and streak are stored even when the reward is not taken. A second
			// launch on the same day therefore sees a gap of zero and relies on first_key.
			data.WriteFile("server_time_year",down_year);
			data.WriteFile("server_time_month",down_month);
			data.WriteFile("server_time_day",down_day);
			data.WriteFile("server_Continue_Days",daily_days);
			MyAchievement.GetInstance().Continuous_days=daily_days;

			// other_week is set and saved once, when the streak is not 7 and cloth 1,3 is owned.
			if(daily_days!=7&&week.have==1&&!environment.other_week){
				environment.other_week=true;
				data.WriteFile("other_week",true);
			}
		}
	}
	
	
	/// <summary>
	/// Same walk as DateAwardnotify, but for achievement items, which are refreshed instead of
	/// shown, and with no toggle stop.
	/// </summary>
	private void notify(Transform t){	
		NGUIAchievementItem h = t.GetComponent<NGUIAchievementItem> ();
		t.gameObject.active = true;
		if (h!=null) {
			h.refresh();
			return;
		}
		for (int i=0; i<t.GetChildCount(); i++) {
			notify(t.GetChild (i));
		}
	}
	
	
	public override bool ButtonClick(UIEvent button)
	{
		// Any button carrying an NGUIRadioToggle is handled here first, whatever its name.
		if (button.GetComponent<NGUIRadioToggle> () != null) {
			button.GetComponent<NGUIRadioToggle> ().Click ();
			return true;
		}
		
		//后门
		if (button.name.Contains("zuobi")) {
			environment.Diamond+=9999;
			for(int i=1;i<=4;i++){
				environment.getScene(i).have=1;
				environment.getScene(i).save();
				for(int j=1;j<=10;j++){
					environment.getLevel(j,i).have=1;
					environment.getLevel(j,i).save();
				}
			}
			return true;
		}
		if (button.name.Equals ("get_daily_reward")) {
					GGManager.showAD(5);
			// The NGUIDateRewardItem sits on the button's grandparent.
			button.transform.parent.parent.GetComponent<NGUIDateRewardItem>().Get ();
			return true;	
		}
		if (button.name.Equals ("level")) {
			environment.endless=false;
			Hashtable ht = new Hashtable ();
			string m="GameList";
			// Freshman players for whom largeThan23 returns true go to Noviceguidance instead of
			// GameList.
			if(environment.Freshman&&AndroidManager.GetInstance().largeThan23()){
				m="Noviceguidance";
			}
			ht.Add("Scene",m);
			
			sceneManager.SetSceneParams("Loading",ht);
			Application.LoadLevel("Loading");
			return true;
		}
		
		if (button.name.Equals ("Settings_Quit")) {
			SettingsPage.SetActiveRecursively(false);
			testAndroid.hideFeatureview();
			return true;
		}
		if(button.name.Equals("Credit_button")){
			Credit.SetActiveRecursively(true);
			return true;
		}
		if(button.name.Equals("credit_quit")){
			Credit.SetActiveRecursively(false);
			return true;
		}


		if (button.name.Equals ("Help_button")) {
			Hlep.SetActiveRecursively(true);
			testAndroid.hideFeatureview();
			return true;
		}
		if (button.name.Equals ("help_close")) {
			Hlep.SetActiveRecursively(false);
			testAndroid.showFeatureview();
			return true;
		}
		if (button.name.Equals ("Settings_Button")) {
			SettingsPage.SetActiveRecursively(true);
			testAndroid.showFeatureview();
			return true;
		}
		if (button.name.Equals ("Purchase_Button")) {
			PurchasePage.gameObject.SetActiveRecursively(true);
			return true;
		}
		if (button.name.Equals ("Gift_Button")) {
			
			DailyBonusOpen ();
			
			
			return true;
		}
		if (button.name.Equals ("DateAwardPage_Quit")) {
			DateAwardPage.SetActiveRecursively(false);
			
			return true;
		}
		if (button.name.Equals ("endless")) {
			// Endless mode needs a high system level and scene 1 complete; otherwise the tips
			// panel opens.
			if(SysInfoManager.SysLevelHigh){
				if(MyAchievement.GetInstance().Scene_complete (1)==1){
					environment.endless=true;
					
					Hashtable ht = new Hashtable ();
					
					ht.Add("Scene","Character");
					
					sceneManager.SetSceneParams("Loading",ht);
					Application.LoadLevel("Loading");
				}else{
					endless_tips.SetActiveRecursively(true);
				}
			}else{
				endless_tips.SetActiveRecursively(true);
			}
			return true;
		}
		if (button.name.Equals ("Achievement")) {
			
			// Opening achievements clears the reminder count and badge before the page tree is
			// activated and refreshed.
			p=0;
			award_remind.SetActiveRecursively(false);
			
			notify(AchievementPage.transform);
			return true;
		}
		if (button.name.Equals ("close_Achiecement")) {
			AchievementPage.SetActiveRecursively(false);
			return true;
		}
		if (button.name.Equals ("receive")) {
			
					GGManager.showAD(6);
			button.transform.parent.GetComponent<NGUIAchievementItem>().Reward ();
			return true;
		}
		
		if (button.name.Equals ("purchase_finish_ok")) {
			purchase_finish.SetActiveRecursively(false);
			return true;
		}
		if (button.name.Equals ("purchase_quit")) {
			PurchasePage.gameObject.SetActiveRecursively(false);
			return true;
		}
		if (button.name.Equals ("purchase_buy")) {
			// A failed purchase opens the diamond tab and the shop, and logs the shop opening.
			if (!PurchasePage.buy()) {
				//钻石不足(或金币将到上限)
				diamond.open();
				toggleNotify(shop);
				Singleton<FlurryLogger>.Instance.Shop_Open("Purchase");
			}
			
			return true;
		}
		
		if (button.name.Contains ("shop_quit")) {
			shop.gameObject.SetActiveRecursively(false);
			return true;
		}
		if (button.name.Contains ("shop_buy_diamond")) {
			NGUIDiamondItem n = button.transform.parent.GetComponent<NGUIDiamondItem> ();
			
			n.buy ();
			return true;
		}
		if (button.name.Contains ("shop_buy_coin")) {
			NGUICoinItem item = button.transform.parent.GetComponent<NGUICoinItem> ();
			// On failure the diamond ShopOpen is chosen.
			if (!item.buy ()) {
				diamond.choose();
			}
			
			return true;
		}
		
		
		if (button.name.Contains ("MoreGame")) {
			testAndroid.MoreGame();

			// MoreGame=1 is saved and hongdian destroyed once. Unity then compares the destroyed
			// object equal to null, so later clicks skip this.
			if(hongdian!=null){
				FileUtils.getInstance().WriteFile("MoreGame",1);
				Destroy(hongdian);
			}




			return true;
		}
		if (button.name.Equals ("Tips_Ok")) {
			endless_tips.SetActiveRecursively(false);
			return true;
		}
		
		if (button.name.Contains ("shop_buy_power")) {
			if (!environment.buyPower ()) {
				diamond.choose();
			}
			
			return true;
		}
		if (button.name.Contains ("shop_buy_max_power")) {
			environment.buyMaxPower ();
			testAndroid.purchase(0);
			return true;
		}

		if (button.name.Contains ("Exit_YES_button")) {
			Application.Quit();
			return true;
		}
		if (button.name.Contains ("Exit_NO_button")) {
			hideExitpanel();
			return true;
		}
		return false;
	}
	
	private void Update(){
		if (PurchasePage != null) {
			DateTime n=DateTime.Now;
			// Counts down 48 hours from PurchasePage.purchase, borrowing between fields by hand.
			// With h = 1:20:15, a = 45, b = 60-20-1 = 39 and c = 48-1-1 = 46, shown as 46:39:45.
			// With h = 0, the values 60, 60 and 48 become 48:00:00 after the modulo.
			TimeSpan h=MyUtil.DateDiffTime(n,PurchasePage.purchase);
			
			int a=(60-h.Seconds);
			int b = (60-h.Minutes)-(a==60?0:1);
			int c = (48-(int)h.TotalHours)-(b==60?0:1);
			a%=60; b%=60;
			
			
			string hour=""+c;
			string min=""+b;
			string sec=""+a;
			if(c<10){
				hour="0"+c;
			}
			if(b<10){
				min="0"+b;
			}
			if(a<10){
				sec="0"+a;
			}
			time.text=hour+":"+min+":"+sec;
			
		}

		// Escape closes only the first open panel in this order; with none open, the game quits.
		if(Input.GetKeyDown(KeyCode.Escape)){
			if(Exitpanel.active){
				hideExitpanel();
			}else if(testAndroid.isAdsShowing()){
				testAndroid.hideAds();
			}else if(PurchasePage!=null&&PurchasePage.gameObject.active){
				PurchasePage.gameObject.SetActiveRecursively(false);
			}
			else if(purchase_finish.active){
				purchase_finish.SetActiveRecursively(false);
			}
			else if (AchievementPage.active) {
				AchievementPage.SetActiveRecursively (false);
			} else if (shop.gameObject.active) {
				shop.gameObject.SetActiveRecursively (false);
			} else if (DateAwardPage.active) {
				DateAwardPage.SetActiveRecursively (false);
			} else if (Credit.active) {
				Credit.SetActiveRecursively (false);
			} else if (Hlep.active) {
				// Help and Settings restore or hide the feature view just as their buttons do.
				Hlep.SetActiveRecursively (false);
				testAndroid.showFeatureview();
			} else if (SettingsPage.active) {
				SettingsPage.SetActiveRecursively (false);
				testAndroid.hideFeatureview();
			}else if(endless_tips.active){
				endless_tips.SetActiveRecursively(false);
			} else {
				GGManager.Quit ();
			}
		}
		
		
	}
}
