/*
 * Shows a purchase popup. When MyEnvironment raises its cash, diamond or power purchase event, the
 * matching handler sets the label to "+num" or a fixed text for power, picks the icon and enables
 * the label's dispear component. Awake subscribes all three handlers and OnDestroy removes them;
 * disabling the object calls end() on that component.
 */
using UnityEngine;
using Privedex.Constant;

public class ShopBuy : MonoBehaviour
{

		public UILabel text;
		public UISprite icon;
		private MyEnvironment environment;
		private dispear d;

		private void Awake ()
		{
				environment = MyEnvironment.GetInstance ();
				environment.onbuyCash += buyCash;
				environment.onbuyDiamond += buyDiamond;
				environment.onbuyPower += buyPower;
				d = text.GetComponent<dispear> ();	
		}
	
		private void buyDiamond (int num)
		{
				text.text = "+" + num;
				icon.spriteName = "baoshi";
				d.enabled = true;	
		}
	
		private void buyCash (int num)
		{
				icon.spriteName = "jingbi01";
				text.text = "+" + num;
				d.enabled = true;	
		}
	
		private void buyPower ()
		{
				icon.spriteName = "cell";
				text.text = "最大";	
				d.enabled = true;
		}
	
		void OnDisable ()
		{
				d.end ();
		}
	
		private void OnDestroy ()
		{
				environment.onbuyDiamond -= buyDiamond;
				environment.onbuyPower -= buyPower;
				environment.onbuyCash -= buyCash;
		}
}
