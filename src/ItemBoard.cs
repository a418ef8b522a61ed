/*
 * Holds a sprite and a count label; change takes an item and has an empty body.
 */
using UnityEngine;

public class ItemBoard : MonoBehaviour {

	public UISprite s;
	public UILabel count;

	void change(NGUIItem i)
	{
	}
}
