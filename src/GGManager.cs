/*
 * Static glue between Unity game code and Android Java classes. It calls static Java methods for
 * ads, banners, exit and purchase callback setup, and it rewrites NGUI UILabel texts from English
 * to Chinese. All of its state lives in static fields that every caller shares. getwudian does its
 * work only once, guarded by isFirst, and resets a daily PlayerPrefs counter when the date string
 * from getCurrentTime changes. showBanner and hideBanner set and clear isGame, and each Java call
 * creates a fresh AndroidJavaClass.
 */
using UnityEngine;
using System;

public class GGManager
{
	/// <summary>
	/// Set to 1 by the first getwudian call whatever flag the Java side returns.
	/// </summary>
	public static int wudian;
	/// <summary>
	/// Lets getwudian do its work once; it is cleared on the first call and never set back here.
	/// </summary>
	public static bool isFirst=true;
	/// <summary>
	/// Set to true by showBanner and false by hideBanner; these are its only writes in this class.
	/// </summary>
	public static bool isGame=false;
	
	public static void showAD(int num)
	{
		Debug.Log("showAD"+num);
		// val is a threshold against Random.Range(0, 10), which returns an int from 0 to 9. With
		// 10 every roll passes, so any num except 3 always makes the Java call. num 3 sets val to
		// 0, so no roll passes.
		int val = 10;
		if (num == 3)
		{
			val = 0;
		}
		if (UnityEngine.Random.Range(0, 10) < val)
		{
			AndroidJavaClass androidJavaClass = new AndroidJavaClass("org.roid.sharp.ILBridge");
			androidJavaClass.CallStatic("mediaLoadInter", new object[0]);
		}
		
	}

	public static void getwudian()
	{
		// The early return limits the Java flag query and the date check to the first call.
		if (!isFirst)
		{
			return;
		}
		isFirst = false;
		// The flag is logged but not kept, and wudian becomes 1 either way.
		int mediaFlag = new AndroidJavaClass("org.roid.sharp.ILBridge").CallStatic<int>("getMediaFlag", new object[0]);
		Debug.Log("getFlag."+mediaFlag);
		wudian = 1;
		// Compares today's dotted year.month.day string with the saved one. When nothing is saved
		// yet, the default never equals a dotted date, so the first launch also stores the date
		// and zeroes rewardVideoCount.
		if (getCurrentTime() != PlayerPrefs.GetString("SAVE_KEY_DATE", string.Empty))
		{
			Debug.Log("新的一天");
			PlayerPrefs.SetString("SAVE_KEY_DATE", getCurrentTime());
			PlayerPrefs.SetInt("rewardVideoCount",0);
		}
	}
	
	/// <summary>
	/// Writes the message to the Unity log behind a fixed prefix.
	/// </summary>
	public static void Log(string message)
	{
		Debug.Log("ly--------------:" + message);
	}
	
	/// <summary>
	/// Acts on a GameObject according to its name. For TipsPage, every UILabel, inactive ones
	/// included, has its text logged. For settingpanel, the Java purchase helper is given a
	/// callback and then asked to add a purchase. Any other name does nothing beyond the log line.
	/// </summary>
	public static void OperationObject(GameObject obj) {
		Log("GGManager OperationObject:"+obj.name);
		switch(obj.name){
			case "TipsPage":
				UILabel[] labes =obj.GetComponentsInChildren<UILabel>(true);
				for(int i=0;i<labes.Length;i++){
					Debug.Log(obj.name+"  text -------------"+labes[i].text);
					if(labes[i].text==""){
						labes[i].text = "";
					}
				}
				
				break;
			case "settingpanel":
				Log("开始补单");
				// The target object name and method name are set before addPurchase, so both are
				// in place when that call runs.
				AndroidJavaClass Purchase = new AndroidJavaClass("org.roid.purchase.PurchaseHelper");
				Purchase.CallStatic("setPurchaseObject","_NGUI Debug");
				Purchase.CallStatic("setPurchaseFunction","paySuccess");
				Purchase.CallStatic("addPurchase");
				break;
			default:
				break;
		}
	}
	
	public static void OperationMain(){
		// FindObjectsOfType returns only active objects, and each label search covers a whole
		// subtree. A label under several found ancestors is therefore checked once per ancestor.
		// After the first change its text no longer matches an English key, so later passes leave
		// it as is.
		UnityEngine.Object[] objarr=UnityEngine.Object.FindObjectsOfType(typeof(GameObject));
		foreach(GameObject go in objarr){
			// A MoreGame object is deactivated, but its labels are still converted in the same
			// pass.
			if(go.name=="MoreGame"){
				go.gameObject.SetActive(false);
			}
			LabelConvertion(go);
		}
	}
	
	static void LabelConvertion(GameObject obj)
	{
		// Rewrites each UILabel's text, inactive children included, through an if-else chain where
		// the first matching test wins. Most keys need an exact match, and a few long ones use
		// Contains, so any text containing Refill Your becomes a single fixed Chinese line. Some
		// keys map to an empty string, which blanks the label. 2.99 becomes 8, a dollar sign
		// becomes a yuan sign, and unmatched texts stay unchanged.
		UILabel[] labes =obj.GetComponentsInChildren<UILabel>(true);
		for(int i=0;i<labes.Length;i++){
			Debug.Log("GGManager text ------------"+labes[i].text);
			if(labes[i].text=="Hint"){
				labes[i].text = "提示";
			}else if(labes[i].text.Contains("Finish Scene 1 to")){
				labes[i].text = "完成场景1解锁";
			}else if (labes[i].text=="OK"){
				labes[i].text = "确认";
			}else if(labes[i].text=="Setting"){
			labes[i].text = "设置";
			}else if(labes[i].text=="Sound"){
			labes[i].text = "声音";
			}else if(labes[i].text=="Replay"){
			labes[i].text = "重播";
			}else if(labes[i].text=="Invert"){
			labes[i].text = "控制调整";
			}else if(labes[i].text=="Notice"){
			labes[i].text = "通知";
			}else if(labes[i].text=="Help"){
			labes[i].text = "帮助";
			}else if(labes[i].text=="Get the pack of hints for free by playing the game for 7 consecutive days!"){
			labes[i].text = "连续7天免费获得!";
			}else if(labes[i].text=="Daily reward"){
			labes[i].text = "每日奖励";
			}else if(labes[i].text=="Day1"){
			labes[i].text = "第1天";
			}else if(labes[i].text=="Day2"){
			labes[i].text = "第2天";
			}else if(labes[i].text=="Day3"){
			labes[i].text = "第3天";
			}else if(labes[i].text=="Day4"){
			labes[i].text = "第4天";
			}else if(labes[i].text=="Day5"){
			labes[i].text = "第5天";
			}else if(labes[i].text=="Day6"){
			labes[i].text = "第6天";
			}else if(labes[i].text=="Day7"){
			labes[i].text = "第7天";
			}else if(labes[i].text=="Achievement"){
			labes[i].text = "成就";
			}else if(labes[i].text=="Left thumb"){
			labes[i].text = "左手拇指";
			}else if(labes[i].text=="Right thumb"){
			labes[i].text = "右手拇指";
			}else if(labes[i].text=="Control Guide"){
			labes[i].text = "控制指南";
			}else if(labes[i].text.Contains("Slide and hold to move")){
			labes[i].text = "滑动并按住闪避";
			}else if(labes[i].text=="Tap to Jump"){
			labes[i].text = "点击跳跃";
			}else if(labes[i].text=="Back"){
			labes[i].text = "返回";
			}else if(labes[i].text=="Crouch"){
			labes[i].text = "蹲下";
			}else if(labes[i].text=="Run"){
			labes[i].text = "前进";
			}else if(labes[i].text=="Jump"){
			labes[i].text = "跳";
			}else if(labes[i].text=="Quit"){
			labes[i].text = "退出";
			}else if(labes[i].text=="Restart"){
			labes[i].text = "重新开始";
			}else if(labes[i].text=="Resume"){
			labes[i].text = "继续";
			}else if(labes[i].text=="One more life?"){
			labes[i].text = "再来一个生命?";
			}else if(labes[i].text=="BACK"){
			labes[i].text = "返回";
			}else if(labes[i].text=="Tap to Start..."){
			labes[i].text = "点击开始...";
			}else if(labes[i].text=="Skip"){
			labes[i].text = "跳过";
			}else if(labes[i].text=="Retry"){
			labes[i].text = "重试";
			}else if(labes[i].text=="Reward"){
			labes[i].text = "领取";
			}else if(labes[i].text=="Life"){
			labes[i].text = "生命";
			}else if(labes[i].text=="Speed"){
			labes[i].text = "速度";
			}else if(labes[i].text=="START"){
			labes[i].text = "开始";
			}else if(labes[i].text=="BUY"){
			labes[i].text = "购买";
			}else if(labes[i].text=="Fast Pay"){
			labes[i].text = "快速支付";
			}else if(labes[i].text=="Energy"){
			labes[i].text = "能量";
			}else if(labes[i].text.Contains("Extra +5 Energy")){
			labes[i].text = "额外的+5能量槽";
			}else if(labes[i].text=="Coin"){
			labes[i].text = "金币";
			}else if(labes[i].text=="Diamond"){
			labes[i].text = "钻石";
			}else if(labes[i].text.Contains("Refill Your")){
				labes[i].text = "充满能量";
			}else if(labes[i].text=="$"){
			labes[i].text = "￥";
			}else if(labes[i].text=="Tap to start..."){
			labes[i].text = "点击开始...";
			}else if(labes[i].text=="Level Target"){
			labes[i].text = "关卡目标";
			}else if(labes[i].text=="Arrive on time"){
			labes[i].text = "准时到达";
			}else if(labes[i].text=="Reach destination"){
			labes[i].text = "到达目的地";
			}else if(labes[i].text=="Confirm"){
			labes[i].text = "确认";
			}else if(labes[i].text=="Notification"){
			labes[i].text = "通知";
			}else if(labes[i].text=="Would you like to receive notifications for full lives and daily bonus?"){
			labes[i].text = "您是否希望收到每日奖金的通知?";
			}else if(labes[i].text=="Tutorial"){
			labes[i].text = "教程";
			}else if(labes[i].text=="COMPLETE"){
			labes[i].text = "完成";
			}else if(labes[i].text.Contains("Obtain co")){
			labes[i].text = "获取星星";
			}else if(labes[i].text=="Alex.K ,"){
			labes[i].text = "";
			}else if(labes[i].text=="Credits"){
			labes[i].text = "制作";
			}else if(labes[i].text=="Amazing Run v 1.0.0"){
				labes[i].text = "全民穿越酷跑";
			}else if(labes[i].text=="Product Manager:"){
				labes[i].text = "";
			}else if(labes[i].text=="Morgan"){
				labes[i].text = "";
			}else if(labes[i].text=="Taylor"){
				labes[i].text = "";
			}else if(labes[i].text=="Engineer:"){
				labes[i].text = "";
			}else if(labes[i].text=="Casey"){
				labes[i].text = "";
			}else if(labes[i].text=="Artist:"){
				labes[i].text = "";
			}else if(labes[i].text=="QA:"){
				labes[i].text = "";
			}else if(labes[i].text=="Jordan"){
				labes[i].text = "";
			}else if(labes[i].text=="2.99"){
				labes[i].text = "8";
			}else if(labes[i].text==""){
				labes[i].text = "";
			}else if(labes[i].text==""){
				labes[i].text = "";
			}else if(labes[i].text==""){
				labes[i].text = "";
			}else if(labes[i].text==""){
				labes[i].text = "";
			}
		}
	}
	
	/// <summary>
	/// Reads the current Android activity from the UnityPlayer class and passes it to the bridge's
	/// exit method.
	/// </summary>
	public static void Quit(){
		AndroidJavaClass svr = new AndroidJavaClass("org.roid.sharp.ILBridge");
		AndroidJavaClass jcc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		AndroidJavaObject jcurr = jcc.GetStatic<AndroidJavaObject>("currentActivity");
		
		svr.CallStatic("exit",jcurr);
	}
	
	public static string getCurrentTime(){
		// Formats local time as seven comma-separated fields and keeps the first three: two-digit
		// year, month and day joined by dots. Because hours and smaller units are dropped, the
		// value changes only once per day.
		string[] serverTimeStr = DateTime.Now.ToString("yy,MM,dd,HH,mm,ss,ff").Split(',');
		return serverTimeStr[0] + "." + serverTimeStr[1] + "." + serverTimeStr[2];
	}
	
	/// <summary>
	/// Sets isGame, then shows the banner through NGUIDebug's static instance. That instance must
	/// already exist, or the call throws a NullReferenceException.
	/// </summary>
	public static void showBanner() {
		isGame = true;
		NGUIDebug.mInstance.ShowBanner();
	}
	
	/// <summary>
	/// Clears isGame, then hides the banner directly through the Java bridge rather than through
	/// NGUIDebug.
	/// </summary>
	public static void hideBanner() {
		isGame = false;
		AndroidJavaClass svr = new AndroidJavaClass("org.roid.sharp.ILBridge");
		svr.CallStatic("mediaHideBanner");
	}
}
