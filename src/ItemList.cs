/*
 * Keeps one chosen NGUIItem and unchooses the previous one when a different one is chosen.
 */
using UnityEngine;

public class ItemList : MonoBehaviour {

	NGUIItem current;
	
	public void choose(NGUIItem c)
	{
		if(current == c)
		{
			return;
		}
		if(current)
		{
			current.unchoose();
		}
		current = c;
	}
	
}
