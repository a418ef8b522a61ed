/*
 * Holds static settings for the world ranking service: a shared MyEnvironment, HTTP method names,
 * the server base address and numeric request type codes.
 */
using UnityEngine;


//游戏世界排名
public class Rank {
	
	private static Privedex.Constant.MyEnvironment environment = Privedex.Constant.MyEnvironment.GetInstance();
	
	private static string post = "POST";
	private static string get = "GET";
	
	//世界排名服务器
	private static string host = "http://rank.example:2015/game/wipeout";
	public static uint UPLOAD = 1;
	public static uint GET_RANK = 2;
	public static uint GET_LAST_WEEK_RANK = 3;
	public static uint GET_REWARD = 4;
	public static uint HAVE_GOT_REWARD = 5;

	private static void print(object s) {
		Debug.Log(s);
	}
}
