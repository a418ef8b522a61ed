/*
 * Hooks SetScene to the environment singleton's onHandleAction event from Start until this object
 * is destroyed.
 */
using UnityEngine;
using Privedex.Constant;
public class LvList : MonoBehaviour {
	
	
	void Start()
	{
		MyEnvironment.GetInstance().onHandleAction += this.SetScene;
	}
		
	void OnDestroy()
	{
		MyEnvironment.GetInstance().onHandleAction -= this.SetScene;
	}
	
	void SetScene(int scene)
	{

	}
}
