/*
 * Coroutine helpers for HTTP requests through Unity's WWW class. Post builds a form from the
 * dictionary and Get sends a plain request. Each waits for completion, passes the WWW to the
 * callback, then logs either the error or the response text.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

//http请求工具类
public class HttpUtils
{
	//http Post请求
	private static IEnumerator Post(string url,Dictionary<string,string> postData,System.Action<WWW> callback)
	{
		WWWForm form=new WWWForm();
		
		//设置post要发送的参数
		foreach(KeyValuePair<string,string> de in postData)
		{
			form.AddField(de.Key,de.Value);
		}
		
		WWW www=new WWW(url,form);
		yield return www;//等待www对象拿到服务器返回结果
		callback(www);
		
		if(www.error!=null)
		{
			Debug.Log("error is :"+www.error);
		}
		else
		{
			Debug.Log("request result :"+www.text);//服务器的响应结果
		}
	}
	
	//http Get请求
	private static IEnumerator Get(string url,System.Action<WWW> callback)
	{
		WWW www=new WWW(url);
		yield return www;//等待www对象拿到服务器返回的结果
		callback(www);
		
		if(www.error!=null)
		{
			Debug.Log("error is :"+www.error);
		}
		else
		{
			Debug.Log("request result :"+www.text);//服务器的响应结果
		}
	}
	
}
