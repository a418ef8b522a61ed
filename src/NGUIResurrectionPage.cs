/*
 * Each show adds one resurrection on GameController before buy asks MyEnvironment to charge by
 * that count.
 */
using UnityEngine;
using Privedex.Constant;

// 复活: 第一次 100 金币, 之后用钻石
public class NGUIResurrectionPage : MonoBehaviour {

	public void show ()
	{
		GameController.instance.resurrection_times++;
		gameObject.SetActiveRecursively (true);
	}

	public bool buy ()
	{
		return MyEnvironment.GetInstance ().buyResurrection (GameController.instance.resurrection_times);
	}
}
