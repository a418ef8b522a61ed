/*
 * show copies an Item's tips, name and icon into the labels and sprite, then activates the whole
 * panel.
 */
using UnityEngine;
using Privedex.Info;

public class ItemInformation : MonoBehaviour {

	public UILabel information;
	public UILabel name;
	public UISprite icon;
	
	public void show(Item item)
	{
		information.text = item.tips;
		name.text = item.item_name;
		icon.spriteName = item.icon;
		this.gameObject.SetActiveRecursively(true);
	}
}
