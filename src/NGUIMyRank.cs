/*
 * Finds its child labels named meter and num when it wakes. OnEnable leaves them unchanged, and
 * week is not read here.
 */
using UnityEngine;
using Privedex.Constant;
using Privedex.Info;

public class NGUIMyRank : MonoBehaviour {
	public bool week;
	private MyEnvironment environment;
	//双标
	private UILabel num;
	private UILabel meter;
	
	void Awake () {
		environment=MyEnvironment.GetInstance();
		find (transform);
	}
	
	/// <summary>
	/// Matches exact names. A later match in child-first order overwrites an earlier one.
	/// </summary>
	private void find(Transform t){
		for(int i=0;i<t.GetChildCount();i++){
			find (t.GetChild(i));	
		}
		if (t.name.Equals ("meter")) {
			meter=t.GetComponent<UILabel>();
		}
		if (t.name.Equals ("num")) {
			num=t.GetComponent<UILabel>();
		}
		
	}
	
	private void OnEnable(){
	}
	
}
