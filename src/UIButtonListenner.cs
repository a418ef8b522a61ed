/*
 * Base class for button handlers. ButtonClick returns true to stop UIEvent.DoAction from offering
 * the click to later listeners. A subclass that overrides Awake or OnDestroy must call the base,
 * or it never joins or never leaves the list.
 */
using UnityEngine;
using Jalrinor.Scenes;
using Jalrinor.UI;

// 按钮监听: 注册到 UIActionHandler, UIEvent.DoAction 依次交给 ButtonClick
public abstract class UIButtonListenner : MonoBehaviour {

	public GameObject shop;
	public ShopOpen cash, diamond, power;
	public SceneManager scenemanager;

	public virtual void Awake ()
	{
		UIActionHandler.Instance.listenners.Add (this);
	}

	public virtual void OnDestroy ()
	{
		UIActionHandler.Instance.listenners.Remove (this);
	}

	public abstract bool ButtonClick (UIEvent button);

	public void toggleNotify (GameObject page)
	{
		toggleNotify (page.transform);
	}

	// 逐层打开页面; 页签的页面由 NGUIToggle.OnEnable 决定
	public void toggleNotify (Transform t)
	{
		// A tab page is skipped and keeps its state; an NGUIToggle object is activated, but its
		// children are left untouched.
		if (t.GetComponent<NGUITogglePage> ())
			return;
		t.gameObject.active = true;
		if (t.GetComponent<NGUIToggle> ())
			return;
		for (int i = 0; i < t.GetChildCount (); i++) {
			toggleNotify (t.GetChild (i));
		}
	}

	public void closeShop ()
	{
		testAndroid.showFeatureview ();
		shop.gameObject.SetActiveRecursively (false);
	}
}
