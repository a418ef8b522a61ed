// Stands in for NGUI's NGUIDebug object as the maker changed it: the Java side's receiver for ads and payments.
using UnityEngine;
using Privedex.Constant;

public class NGUIDebug : MonoBehaviour
{
	static NGUIDebug instance;

	// The scene's "_NGUI Debug" object, or one made on first use and kept across scenes.
	public static NGUIDebug mInstance {
		get {
			if (instance == null) {
				GameObject go = new GameObject ("_NGUI Debug");
				DontDestroyOnLoad (go);
				instance = go.AddComponent<NGUIDebug> ();
			}
			return instance;
		}
	}

	void Awake ()
	{
		if (instance == null)
			instance = this;
	}

	public void ShowBanner ()
	{
		new AndroidJavaClass ("org.roid.sharp.ILBridge").CallStatic ("mediaShowBanner");
	}

	// Sent by the store ("setPurchaseObject" / "setPurchaseFunction").
	public void paySuccess (string productId)
	{
		MyEnvironment.GetInstance ().paySuccess (productId);
	}
}
