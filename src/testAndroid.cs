/*
 * Static facade for platform services such as ads, feature and exit views, rating, purchases and
 * more-games; here the hooks mostly return early or only log, and the ad and view hooks return at
 * once when the environment is ad-free.
 */
using UnityEngine;
using System;
public class testAndroid : MonoBehaviour
{
		private float t;

		public ThirdPersonController car;
		/// <summary>
		/// Fetched once when the class is first used and shared by all the static hooks.
		/// </summary>
		static Privedex.Constant.MyEnvironment environment = Privedex.Constant.MyEnvironment.GetInstance ();
	
		private AndroidJavaObject m_activity;
		private GameController game;
		// Use this for initialization
		void Start(){
				// Requires a scene object named GameController carrying that component.
				game=GameObject.Find("GameController").GetComponent<GameController>();
		}
		/// <summary>
		/// 获取服务器时间
		/// </summary>
		/// <returns>返回值Int类型，格式为YYYYMMDD</returns>
		public static int getServerTime(){
				// Packs the device's local date as year*10000 + month*100 + day, e.g. month 3, day
				// 7 adds 307.
				int i=System.DateTime.Now.Year*10000+System.DateTime.Now.Month*100+System.DateTime.Now.Day;
				GGManager.Log("getServerTime获取时间"+i);
				Debug.Log("time_year"+System.DateTime.Now.Year);
				Debug.Log("time_month"+System.DateTime.Now.Month);
				Debug.Log("time_day"+System.DateTime.Now.Day);
				return i;
		}

		/// <summary>
		/// 隐藏精品推荐界面
		/// </summary>
		public static void hideFeatureview ()
		{
				// Ad-free builds skip the log as well.
				if (environment.AddFree) {
						return;
				}
				GGManager.Log ("hideFeatureview");
		}



		/// <summary>
		/// 显示视频
		/// </summary>
		public static void ShowVideo ()
		{

		}
	
		/// <summary>
		/// 隐藏退出框
		/// </summary>
		public static void hideExitview ()
		{
				if (environment.AddFree) {
						return;
				}
		}
	
		/// <summary>
		/// 显示退出框
		/// </summary>
		public static void showExitview ()
		{
				if (environment.AddFree) {
						return;
				}
		}
	
		public static bool isVideoReady ()
		{
		// Always reports ready.
		return true;
		}
		
		/// <summary>
		/// 评价
		/// 为防止报错，在没有评价插件时，此函数不做任何事情
		/// </summary>
		public static void Rate(){

		}
		/// <summary>
		/// 通知
		/// 为防止报错，在没有评价插件时，此函数不做任何事情
		/// </summary>
		public static void Notification(bool v){
		}

		public void quit() {
				GGManager.Log("quit");
		}
		/// <summary>
		/// 判断一个广告页面时候显示
		/// </summary>
		public static bool isAdsShowing ()
		{
				// Both paths return false, so no ad is ever reported as showing.
				if (environment.AddFree) {
						return false;
				}
				return false;
		}

		/// <summary>
		/// 显示精品推荐界面
		/// </summary>
		public static void showFeatureview ()
		{
				if (environment.AddFree) {
						return;
				}
		}

		public static void showFeatureview2 ()
		{
				if (environment.AddFree) {
						return;
				}
		}

		/// <summary>
		/// 购买内购
		/// </summary>
		public static void purchase (int t)
		{
            // Only product 0 is recognized, and it is only logged.
            if (t == 0)
            {
                GGManager.Log("购买能量槽");
            }
						
		}
	
		/// <summary>
		/// 显示全面屏广告
		/// </summary>
		public static void showAds ()
		{
				if (environment.AddFree) {
						return;
				}
		}

		/// <summary>
		/// 隐藏全面屏广告
		/// </summary>
		public static void hideAds ()
		{
				if (environment.AddFree) {
						return;
				}
		}
		
		/// <summary>
		/// 更多游戏
		/// </summary>
		public static void MoreGame(){
		}
}
