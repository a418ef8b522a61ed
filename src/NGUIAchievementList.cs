/*
 * Hands out 1, 2, 3 and so on, one number per Num call.
 */
using UnityEngine;

public class NGUIAchievementList : MonoBehaviour {

	int num;

	
	public int Num()
	{
		return num =  num + 1;
	}
}
