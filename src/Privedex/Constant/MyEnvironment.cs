using UnityEngine;
using System.Collections;
using Privedex.Info;
using System;
using Jalrinor.Cs;
namespace Privedex.Constant
{
	public class MyEnvironment
	{
		public delegate void OnHandleAction (int scene);
		public event OnHandleAction onHandleAction;
		
		public delegate void OnSceneUnlock (int scene);
		public event OnSceneUnlock onSceneUnlock;
		
		public delegate void OnItemChange (int item);
		public event OnItemChange onItemChange;
		/// <summary>
		/// 购买物品，use this delegate you could check bucks
		/// </summary>
		public delegate void OnBuy ();
		public event OnBuy onBuy;
		
		public delegate void OnLevelChange (int scene);
		public event OnLevelChange onLevelChange;
		
		public delegate void OnResourcesChange ();
		public event OnResourcesChange onResourcesChange;
		
		public delegate void OnPowerTimeChange (int t);
		public event OnPowerTimeChange onPowerTimeChange;
		
		public delegate void OnCharacterChange (Character t);
		public event OnCharacterChange onCharacterChange;
		
		public delegate void OnClothChange (Info.Clothes t);
		public event OnClothChange onClothChange;
		
		public delegate void OnBuyDiamond (int num);
		public event OnBuyDiamond onbuyDiamond;
		
		public delegate void OnBuyCash (int num);
		public event OnBuyCash onbuyCash;
		
		public delegate void OnBuyPower ();
		public event OnBuyPower onbuyPower;
		
		public delegate void OnViedoInit (bool t);
		public event OnViedoInit onViedoInit;
		
		public delegate void OnViedoBonus ();
		public event OnViedoBonus onViedoBonus;
		
		public delegate void OnVoiceChange (bool voice);
		public event OnVoiceChange onVoiceChange;
		
		/// <summary>
		/// 看广告送钻石
		/// </summary>
		public void getVideoBonus ()
		{
			if (firstVideoBonus) {
				Diamond += 1;

				if (onbuyDiamond != null)
						onbuyDiamond (1);
				
				firstVideoBonus = false;
				int t = testAndroid.getServerTime ();
				int y = t / 10000;
				int m = t % 10000 / 100;
				int d = t % 100;
				string mydata = "first_got" + y + "-" + m + "-" + d;
				data.WriteFile (mydata, 1);
			} else {
				Diamond++;
				if (onbuyDiamond != null)
					onbuyDiamond(1);
			}
			if (onViedoBonus != null)
				onViedoBonus();
		}
		/// <summary>
		/// 广告初始化
		/// </summary>
		public void VideoInit (bool t)
		{
			if (onViedoInit != null)
				onViedoInit (t);
		}
		
		/// <summary>
		/// 当天是否第一次领取广告奖励
		/// </summary>
		public bool firstVideoBonus = true;
		public bool yindaodaoju = true;
		public void Yindaodaoju ()
		{
			if (!yindaodaoju)
				return;
			data.WriteFile ("yindaodaoju", 1);			
			yindaodaoju = false;
		}
		/// <summary>
		/// 记录的关卡进度
		/// </summary>
		
		public bool rate;
		private int level_record;
		private bool add_free;
		public int Level_record {
			get {
				return level_record;
			}
			set {
				if (level_record < value) {
					level_record = value;
					data.WriteFile ("level_record", level_record);
				}
			}
		}
		
		public int nLevel {
			get {
				return (scene-1)*lv_num+lv;
			}
		}
		
		/// <summary>
		/// 购买一个关卡
		/// </summary>
		public bool first_ads = true;
		public bool other_week;
		public int game_days;
		public bool first_got;
		private int endless_top_meter;
		private bool notifacation;
		private bool replay;

		public bool buyLevel (Level l)
		{
			if (Diamond < l.cost)
				return false;
			else {

				PrivedexFlurry.Bucks_Consume(game_days,level_record,"buyLevel",l.cost);
				Diamond -= l.cost;
				l.have = 1;
				l.save ();
				return true;			
			}
		}
		/// <summary>
		/// 加速剩余时间
		/// </summary>
		private DateTime power_date;
		/// <summary>
		/// 加速剩余时间
		/// </summary>
		private float power_time = 0;
		private int star = 0;

		/// <summary>
		/// 加速时间
		/// </summary>
		public DateTime Power_date {
			get { return power_date; }
		}
		private bool high;
		
		public Tips getTips (int num)
		{
			string key = "Tip_" + num;
			Tips tip = info [key] as Tips;
			GGManager.Log ("tips:" + tip.text);
			return tip;
		}

		public Achievement getAchievement (int num)
		{
			string key = "achievement";
			if (num > 9)
				key += string.Empty + num;
			else
				key += "0" + num;
			
			return info [key] as Achievement;
		}
		/// <summary>
		/// 无尽模式长度
		/// </summary>
		public int Endless_Meter {
			get {
				return endless_top_meter;
			}
			set {
				endless_top_meter = value;
				
				data.WriteFile ("endless_top_meter", endless_top_meter);
			}
		}
		/// <summary>
		/// 换取星星
		/// </summary>
		/// 
		public int Star {
			get { return star; }
			set {
				star = value;
				data.WriteFile ("star_num", star);
				
				if (star >= 30)
					MyAchievement.GetInstance ().Complete (15);
				if (star >= 60)
					MyAchievement.GetInstance ().Complete (16);
				if (star >= 90)
					MyAchievement.GetInstance ().Complete (17);
				if (star >= 120)
					MyAchievement.GetInstance ().Complete (18);
			}
		}
		
		public bool endless;
		public bool yindao = true;
		public void yindaojiesu ()
		{
			
			data.WriteFile ("yindao", 1);			
			yindao = false;
			
		}
		
		public DateAward getAward (int num)
		{
			string key = "date_award_" + num;
			
			
			return info [key] as DateAward;
		}
		
		private int prop;
		
		private string id;
		public string ID {
			get {
				return this.id;
			}
			set {
				this.id = value;
				data.WriteFile ("obj_id", id);
			}
		}
		private string name;
		public string Name {
			get {
				return this.name;
			}
			set {
				this.name = value;
				data.WriteFile ("name", name);
			}
		}
		
		public void refreshRank (WWW response)
		{
			if (response == null)
				return;
		}
		
		public void NoviceguidanceFinish ()
		{
			data.WriteFile ("Novice", "yes");
			freshman = false;
			MyAchievement.GetInstance ().Complete (1);
			Singleton<FlurryLogger>.Instance.Tutorial_Complete (-1);
		}
		
		public Info.Clothes getCloth (int c, int num)
		{
			string key = "cloth_" + c + "_" + num;
			return info [key] as Info.Clothes;
		}
		
		public int ads= 0;
		
		private static MyEnvironment sEnvironment;
		/// <summary>
		/// 主场景（1-6）
		/// </summary>
		private int scene = 1;
		/// <summary>
		/// 当前场景每个关卡
		/// </summary>
		private int lv = 1;
		private int[] scene_lv;
		/// <summary>
		/// 当前能量（0-10）
		/// </summary>
		private int power = 30;
		/// <summary>
		/// 当前钻石（0-9999)
		/// </summary>
		private int diamond;
		/// <summary>
		/// 当前拥有的金钱（0-999999）
		/// </summary>
		private int cash;
		/// <summary>
		/// 人物（1-8）
		/// </summary>
		private int character = 1;
		/// <summary>
		/// 当前道具（1-3）
		/// </summary>
		private int item = 1;
		/// <summary>
		/// 当前衣服版型下衣服号
		/// </summary>
		private int cloth = 1;
		private int[] clothes = new int[5];
		/// <summary>
		/// 当前反转
		/// </summary>
		private int invert = 1;
		/// <summary>
		/// 当前剧情场景的数量
		/// </summary>
		private int lv_num = 10;
		/// <summary>
		/// 最大能量
		/// </summary>
		private int max_power;
		
		private FileUtils data;
		
		
		public Hashtable info;
		private Init init;
		
		private bool freshman = true;
		
		private string deviceId;
		
		private MyEnvironment ()
		{
			data = FileUtils.getInstance ();
			int time=testAndroid.getServerTime ();
			if(time<0)
			{
				firstVideoBonus=false;
			}
			else
			{
				int y = time / 10000;
				int m = time % 10000 / 100;
				int d = time % 100;
				string mydata = "first_got" + y + "-" + m + "-" + d;
				if (data.ReadFile (mydata) != null)
				{
					firstVideoBonus = false;
				}
			}
			if (data.ReadFile ("other_week") != null) {
				other_week=true;
			} else {
				other_week=false;
			}
			
			if (data.ReadFile ("rate") != null) {
				rate = true;
			}
			
			if (data.ReadFile ("level_record") != null) {
				level_record = data.ReadInt ("level_record");
			}
			
			for (int j =1; j<=4; j++) {
				clothes [j] = 1;
				if (data.ReadFile ("jilu:clothes_" + j) != null) {
					clothes [j] = data.ReadInt ("jilu:clothes_" + j);
				}
			}
			cloth = clothes [character];
			if (data.ReadFile ("daojujilu") != null) {
				item = data.ReadInt ("daojujilu");
			}
			if (data.ReadFile ("character_num") != null) {
				Character = data.ReadInt ("character_num");
			}
			if (data.ReadFile ("yindaodaoju") != null) {
				yindaodaoju = false;
			}
			yindao = true;
			if (data.ReadFile ("yindao") != null) {
				yindao = false;	
			}

			init = new Init ();
			info = init.hash;
			first_ads = true;
			id = data.ReadFile ("obj_id");
			add_free = true;
			if (data.ReadFile ("add_free") != null) {
				add_free = true;
			}
			Debug.Log("id"+id);
			name = data.ReadFile ("name");
			this.power = 30;
			getDeviceId ();
			this.max_power = 10;
			this.cash = 1000;
			this.diamond = 10;
			if (data.ReadFile ("Scene_Num") != null) {
				this.scene = data.ReadInt ("Scene_Num");
			}
			String num = data.ReadFile ("power");
			if (num != null)
				this.power = int.Parse (num);
			num = data.ReadFile ("endless_top_meter");
			if (num != null)
				endless_top_meter = int.Parse (num);
			num = data.ReadFile ("star_num");
			if (num != null)
				star = int.Parse (num);
			num = data.ReadFile ("Novice");
			if (num != null)
				this.freshman = false;
			else
				this.freshman = true;
			num = data.ReadFile ("max_power");
			if (num != null)
				this.max_power = int.Parse (num);
			num = data.ReadFile ("cash");
			if (num != null)
				this.cash = int.Parse (num);
			num = data.ReadFile ("diamond");
			if (num != null)
				this.diamond = int.Parse (num);
			num = data.ReadFile ("voice");
			if (num != null)
				voice = bool.Parse (num);
			num = data.ReadFile ("invert");
			if (num != null)
				this.invert = int.Parse (num);
			num = data.ReadFile ("notifacation");
			if (num != null)
				this.notifacation = bool.Parse (num);
			num = data.ReadFile ("replay");
			if (num != null)
				this.replay = bool.Parse (num);
			
			initPowerTime ();
		}
		
		public int[] Scene_lv {
			get {
				if (this.scene_lv == null) {
					this.scene_lv = new int[6];
					for (int i=0; i<6; i++) {
						this.scene_lv [i] = 9;
					}
				}
				return this.scene_lv;
			}
		}
		
		public int Invert {
			get {
				return this.invert;
			}
			set {
				this.invert = value;
				data.WriteFile ("invert", value.ToString ());
			}
		}
		
		private bool voice = true;
		public bool Voice {
			get {
				return voice;
			}
			set {
				voice = value;
				if (onVoiceChange != null)
					onVoiceChange (value);

				data.WriteFile ("voice", value.ToString ());
			}
		}

		public bool Notifacation {
			get {
				return this.notifacation;
			}
			set {
				notifacation = value;
				testAndroid.Notification (value);
				data.WriteFile ("notifacation", notifacation);
			}
		}
		
		public bool Replay {
			get {
				return replay;
			}
			set {
				replay = value;
				data.WriteFile ("replay", value.ToString ());
			}
		}
		
		public int Item {
			get {
				return item;
			}
			set {
				item = value;
				if (onItemChange != null)
					onItemChange (item);
				
				data.WriteFile ("daojujilu", item);
			}
		}
		
		public int Power {
			get {
				return this.power;
			}
			set {
				Debug.Log(this.power + " " + value);
				if (value > this.power || this.power == this.max_power) {
					DateTime now = DateTime.Now;
					if (MyUtil.DateDiff (now, power_date) < 0) {
						Debug.Log("zuobi");
					} else {
						this.power_date = now;
						data.WriteFile ("power_time_year", now.Year);
						data.WriteFile ("power_time_day", now.Day);
						data.WriteFile ("power_time_month", now.Month);
						data.WriteFile ("power_time_hour", now.Hour);
						data.WriteFile ("power_time_minute", now.Minute);
						data.WriteFile ("power_time_second", now.Second);
					}
				}
				if (value > this.max_power)
					value = this.max_power;
				if (value == this.max_power)
					this.Power_time = 0;
				this.power = value;
				data.WriteFile ("power", power);
				
				if (onResourcesChange != null)
					onResourcesChange ();
			}
		}
		
		public float Power_time {
			get { return power_time; }
			set {
				power_time = value;
				if (power_time >= 300) {
					Power += Mathf.FloorToInt(power_time / 300);
					if (Power > this.max_power)
						Power = max_power;
					power_time = 0;
				}
				if (onPowerTimeChange != null)
					onPowerTimeChange (Mathf.FloorToInt(power_time));
			}
		}
		
		public int Diamond {
			get {
				return this.diamond;
			}
			set {
				this.diamond = value;
				data.WriteFile ("diamond", diamond);
				if (onResourcesChange != null)
					onResourcesChange ();
			}
		}
		
		public int Cash {
			get {
				return this.cash;
			}
			set {
				this.cash = value;
				data.WriteFile ("cash", cash);
				if (onResourcesChange != null)
					onResourcesChange ();
			}
		}
		
		public int Max_power {
			get {
				return this.max_power;
			}
			set {
				this.max_power = value;
				Power = value;
				data.WriteFile ("max_power", max_power);
				Debug.Log("刷新Max_power"+onResourcesChange);
				if (onResourcesChange != null)
					onResourcesChange ();
			}
		}
		
		public int Scene {
			get {
				return this.scene;
			}
			set {
				Lv = 1;
				Debug.Log("ganniniang");
				if (onHandleAction != null)
					onHandleAction (value);
				Debug.Log("ssssccc");
				scene = value;
				data.WriteFile ("Scene_Num", this.scene);
			}
		}
		
		public int Lv {
			get {
				return this.lv;
			}
			set {
				if (onLevelChange != null)
					onLevelChange (value);
				this.lv = value;
			}
		}
		
		public int[] Clothes {
			get {
				return clothes;
			}
		}
		
		public int Character {
			get {
				return character;
			}
			set {
				this.character = value;
				data.WriteFile ("character_num", this.character);
				Cloth = clothes [character];
				if (onCharacterChange != null)
					onCharacterChange (getCharactor (character));
			}
		}
		
		public int Prop {
			get {
				return prop;
			}
			set {
				prop = value;
			}
		}
		
		public bool High {
			get {
				return high;
			}
		}

		public Level nextLv ()
		{
			++lv;
			if (lv > lv_num) {
				lv = 1;
				++scene;
			}
			return getLevel (lv, scene);
		}
		
		private void toastText(object str)
		{
		    
		
		    AndroidJavaObject currentActivity = new AndroidJavaClass("com.unity3d.player.UnityPlayer").GetStatic<AndroidJavaObject>("currentActivity");
		    AndroidJavaClass Toast = new AndroidJavaClass("android.widget.Toast");
		    AndroidJavaObject context = currentActivity.Call<AndroidJavaObject>("getApplicationContext");
		    currentActivity.Call("runOnUiThread", new AndroidJavaRunnable(() =>
			{
		        AndroidJavaObject javaString = new AndroidJavaObject("java.lang.String", str.ToString());
		        Toast.CallStatic<AndroidJavaObject>("makeText", context, javaString,
		            Toast.GetStatic<int>("LENGTH_SHORT")).Call("show");
		    }));
		}
		
		public void paySuccess(String productId)
		{
			GGManager.Log("paySuccess:"+productId);
			int a = 0;
			if(productId.Contains("com.iap.diamond"))
			{
				if(productId== "com.iap.diamond1")   //购买钻石 购买20钻
				{
					a=20;
				}else if(productId== "com.iap.diamond2") //购买钻石 购买50钻
				{
					a=50;
				}else if(productId== "com.iap.diamond3") //购买钻石 购买120钻
				{
					a=120;
				}else if(productId== "com.iap.diamond4") //购买钻石 购买250钻
				{
					a=250;
				}else if(productId== "com.iap.diamond5") //购买钻石 购买650钻
				{
					a=650;
				}else if(productId== "com.iap.diamond6") //购买钻石 购买1400钻
				{
					a=1400;
				}
				Diamond += a;
				PrivedexFlurry.Bucks_Purchased(game_days,level_record,a+"",0);
				if (onbuyDiamond != null) {
					GGManager.Log("onbuyDiamond:"+a);
					onbuyDiamond(a);
				}
			}
			else if(productId=="com.iap.powerMax") //购买修改上限  5格
			{
				GGManager.Log("onbuypowerMax:");
				this.Max_power+=5;
				toastText("购买成功");
				if(this.onbuyPower!=null)
				{
					onbuyPower();
				}
			}
		}
		
		public void buyMaxPower()
		{
			ChangeAddFree ();
			if(Max_power+5<=99)
			{
				GGManager.Log("buyMaxPower:");
#if UNITY_ANDROID
				AndroidJavaClass jc1=new AndroidJavaClass("org.roid.purchase.PurchaseHelper");//购买点击事件
				jc1.CallStatic("setPurchaseObject", "_NGUI Debug");
				jc1.CallStatic("setPurchaseFunction", "paySuccess");
				AndroidJavaClass jc2=new AndroidJavaClass("org.roid.hms.billing.HMSBillingManager");
				jc2.CallStatic("payNew","com.iap.powerMax");
#endif
			}
			else
			{
				toastText("不能再添加更多能量槽");
			}
		}
		
		public void ChangeAddFree ()
		{
			if (AddFree)
				return;
			add_free = true;
			data.WriteFile ("add_free", add_free);
		}
		
		public bool AddFree {
			get { return add_free;}
		}
		/// <summary>
		/// 购买钻石
		/// </summary>
		/// <param name="b"></param>
		public bool buyDiamond (Info.Buck b)
		{
			GGManager.Log("buyDiamond:"+b.key);
#if UNITY_ANDROID
			AndroidJavaClass jc=new AndroidJavaClass("org.roid.purchase.PurchaseHelper");//点击购买事件
			jc.CallStatic("setPurchaseObject", "_NGUI Debug");
			jc.CallStatic("setPurchaseFunction", "paySuccess");
			
			AndroidJavaClass jc1=new AndroidJavaClass("org.roid.hms.billing.HMSBillingManager");
			jc1.CallStatic("payNew","com.iap."+b.key);
#endif
			return true;
			
		}
		public string DeviceID {
			get { return deviceId; }
		}

		private void getDeviceId ()
		{
			deviceId = null;
		}
		/// <summary>
		/// 购买复活(消耗金币和钻石)
		/// </summary>
		/// <param name="n"></param>
		public bool buyResurrection (int n)
		{
			if (n == 1) {
				if (cash >= 100) {
					Cash -= 100;
					PrivedexFlurry.Coins_Consume(game_days,level_record,"Revive",100);
					MyAchievement.GetInstance().Revive_times++;
					return true;
				}
				return false;
			} else {
				int tmp = Mathf.Min (50, 5 * (n - 1));
				if (diamond >= tmp) {
					Diamond -= tmp;
					PrivedexFlurry.Bucks_Consume(game_days,level_record,"Revive",tmp);
					MyAchievement.GetInstance().Revive_times++;
					return true;
				}
			}
			return false;
		}
		
		public bool Freshman {
			get { return freshman; }
		}
		/// <summary>
		/// 开启一个场景(消耗钻石)
		/// </summary>
		/// <param name="s"></param>
		public void buyScene (ref Info.Scene s)
		{
			s.have = 1;
			s.save ();
			string key = "level_" + s.num + "_" + 1;
			Info.Level l = info [key] as Info.Level;
			l.have = 1;
			l.save ();
			Diamond -= s.cost_diamond;
		}
		/// <summary>
		/// 购买一个人物 （消耗钻石、金币）
		/// </summary>
		/// <param name="c"></param>
		public bool buyCharacter (ref Info.Character c)
		{
			if (diamond >= c.char_diamond && cash >= c.char_coin) {
				Diamond -= c.char_diamond;
				if(c.char_diamond!=0)
					PrivedexFlurry.Bucks_Consume(game_days,level_record,"buyCharacter "+c.name,c.char_diamond);
				Cash -= c.char_coin;
				if(c.char_coin!=0)
					PrivedexFlurry.Coins_Consume(game_days,level_record,"buyCharacter "+c.name,c.char_coin);
				c.have = 1;
				c.save ();
				Singleton<FlurryLogger>.Instance.Char_Purchase (game_days,c.name);
				MyAchievement.GetInstance().Buy_character_times++;
				
				if (onBuy != null)
					onBuy ();
				return true;
			}

			return false;
		}
		
		
		/// <summary>
		/// 购买当前人物一件衣服 （消耗钻石、金币）
		/// </summary>
		/// <param name="c"></param>
		public bool buyCloth (ref Info.Clothes c)
		{
			if (diamond >= c.item_diamond && cash >= c.item_coin) {
				Diamond -= c.item_diamond;
				Cash -= c.item_coin;
				PrivedexFlurry.Coins_Consume(game_days,level_record,"buyCloth "+c.item_name,c.item_coin);
				Singleton<FlurryLogger>.Instance.Cloth_Purchase(game_days,c.item_name);
				
				
				c.have = 1;
				c.save ();				
				MyAchievement.GetInstance().Buy_cloth_times++;
				
				if (onBuy != null)
					onBuy ();
				return true;
			}
			return false;
		}
		
		
		/// <summary>
		/// 购买金币(消耗钻石)
		/// </summary>
		/// <param name="b"></param>
		public bool buyCoin (Info.Coin b)
		{
			if (diamond >= b.cost_diamond && cash + b.coin < 999999) {
				Cash += b.coin;

				Singleton<FlurryLogger>.Instance.Coins_Out("buy",b.coin);
				if (onbuyCash != null)
					onbuyCash (b.coin);
				
				
				PrivedexFlurry.Bucks_Consume(game_days,level_record,"buyCoins",b.cost_diamond);
				PrivedexFlurry.Coins_Purchased(game_days,level_record,string.Empty+b.coin,b.cost_diamond);
				
				Diamond -= b.cost_diamond;
				return true;
			}
			return false;
		}
		/// <summary>
		/// 购买一个道具(消耗天钻石、金币)
		/// </summary>
		/// <param name="num"></param>
		public bool buyItem (int num)
		{
			string key = "item0" + num;
			Item i = info [key] as Item;
			if (cash >= i.item_coin && diamond >= i.item_diamond && i.count < 99) {
				Diamond -= i.item_diamond;
				Cash -= i.item_coin;
				PrivedexFlurry.Coins_Consume(game_days,level_record,"buyItem "+i.item_name,i.item_coin);
				MyAchievement.GetInstance().Buy_item_times ++;
				if (i.count < 99) {
					i.count++;
					i.save ();
				}
				return true;
			}
			return false;
		}
		
		public Item getItem (int num)
		{
			string key = "item0" + num;
			return info [key] as Item;
		}
		/// <summary>
		/// 购买满能量（消耗钻石）
		/// </summary>
		public bool buyPower ()
		{
			if (this.power == this.max_power) {
				toastText("能量已满");
				return true;
			}
			if (diamond >= 10) {
				this.Power = this.max_power;
				Diamond -= 10;
				this.Power_time = 0;
				PrivedexFlurry.Bucks_Consume(game_days,level_record,"buyPower",10);
				Singleton<FlurryLogger>.Instance.Energy_Purchased(game_days+"");
				if (this.onbuyPower != null) {
					onbuyPower ();
				}
				return true;
			}
			return false;
		}

		
		/// <summary>
		/// 获得金币商品
		/// </summary>
		/// <param name="num"></param>
		/// <returns></returns>
		public Info.Coin getCoin (int num)
		{
			string key = "coin" + num;
			return info [key] as Info.Coin;
		}
		/// <summary>
		/// 获得关卡
		/// </summary>
		/// <returns></returns>
		public Info.Level getCurrentLevel ()
		{
			string key = "level_" + scene + "_" + lv;
			return info [key] as Info.Level;
		}



		public Info.Level getLevel (string key)
		{
			
			return info [key] as Info.Level;
		}

		public Info.Level getLevel (int l, int s)
		{
			string key = "level_" + s + "_" + l;
			return info [key] as Info.Level;
		}
		/// <summary>
		/// 获得钻石
		/// </summary>
		/// <param name="num"></param>
		/// <returns></returns>
		public Info.Buck getBuck (int num)
		{
			string key = "diamond" + num;
			return info [key] as Info.Buck;
		}
		/// <summary>
		/// 读取场景信息
		/// </summary>
		/// <returns></returns>
		public Info.Scene getScene (int s)
		{
			string key = "";
			key = "scene_" + s;
			return info [key] as Info.Scene;
		}
		
		public Info.Scene getScene (string key)
		{	
			return info [key] as Info.Scene;
		}

		public Info.Character getCharactor (int num)
		{
			string key = "";
			key = "char_" + num;			
			return info [key] as Info.Character;
		}

		/// <summary>
		/// 解锁一个stage
		/// </summary>
		public void unlockScene ()
		{
			for (int i=2; i<=4; i++) {
				string key = "scene_" + i;
				Info.Scene l = getScene (key);
			
				if (l.star <= star && l.have == 0) {
					l.have = 1;
					key = "level_" + i + "_1";
					UnityEngine.Debug.Log (key);
					Info.Level lv1 = getLevel (key);
					lv1.have = 1;
					l.save ();
					lv1.save ();
					if (onSceneUnlock != null)
						onSceneUnlock (i);
				}
			}
		}
		/// <summary>
		/// 解锁场景和关卡
		/// </summary>
		public void unlock ()
		{
			if (lv < lv_num) {
				string key = "level_" + scene + "_" + (lv + 1);
				Info.Level l = getLevel (key);
				if (l.have == 0) {
					Jalrinor.Cs.Singleton<FlurryLogger>.Instance.Level_Unlock(game_days,(scene-1)*lv_num+lv+1);
					l.have = 1;
					l.save ();
				}
			}
			unlockScene ();



		}
		
		public static MyEnvironment GetInstance ()
		{
			if (sEnvironment == null) {
				
				sEnvironment = new MyEnvironment ();
			}
			return sEnvironment;
		}
		
		
		private void initPowerTime ()
		{
			DateTime now = DateTime.Now;
			int day = now.Day;
			int year = now.Year;
			int month = now.Month;
			int minute = now.Minute;
			int hour = now.Hour;
			int second = now.Second;
			string num = data.ReadFile ("power_time_year");
			if (num != null) {
				year = int.Parse (num);
			}
			num = data.ReadFile ("power_time_day");
			if (num != null) {
				day = int.Parse (num);
			}
			num = data.ReadFile ("power_time_month");
			if (num != null) {
				month = int.Parse (num);
			}

			num = data.ReadFile ("power_time_hour");
			if (num != null) {
				hour = int.Parse (num);
			}
			num = data.ReadFile ("power_time_minute");
			if (num != null) {
				minute = int.Parse (num);
			}
			num = data.ReadFile ("power_time_second");
			if (num != null) {
				second = int.Parse (num);
			}
			power_date = new DateTime (year, month, day, hour, minute, second);
			double diff = MyUtil.DateDiff (now, power_date);
			if (diff > 300) {
				if (diff / 300 > this.max_power)
					this.Power = max_power;
				else
					this.Power = this.Power + Mathf.FloorToInt((float)(diff / 300));
			}
			
			if (this.Power > this.max_power) {
				this.Power = max_power;
			}
		}
		public bool getHigh ()
		{
 			return high = SysInfoManager.SysLevelHigh;
		}
		public int Cloth {
			get {
				return cloth;
			}
			set {
				cloth = value;
				clothes [character] = value;
				data.WriteFile ("jilu:clothes_" + character, value);
				if (onClothChange != null)
					onClothChange (getCloth (character, value));
			}
		}
		
		public void Rate ()
		{
			rate = true;
			data.WriteFile ("rate", rate);
		}
		
	}
}
