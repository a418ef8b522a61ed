/*
 * Sets up one scene's page in the level list. Awake first rewrites fixed English label texts
 * across the loaded scene into Chinese. It then takes the scene number from the last character of
 * this object's name and either hides the lock overlay or shows the required star count. Child
 * NGUILvItem objects read scene in their Start.
 */
using UnityEngine;
using Privedex.Constant;
using Privedex.Info;

public class NGUILvlist : MonoBehaviour {
	public int scene;
	public GameObject locked;
	public UILabel num;

	//环境
	private MyEnvironment environment;
	Scene s;
	
	void Awake () {
		
		// FindObjectsOfType returns only active objects, but GetComponentsInChildren with true
		// also reaches inactive labels under them. A label nested in several objects is visited
		// once per ancestor, which has no further effect because no replacement text matches any
		// test again.
		GameObject[] o = FindObjectsOfType (typeof(GameObject)) as GameObject[];
		
		foreach(GameObject g in o){
			UILabel[] l=g.GetComponentsInChildren<UILabel>(true);
			for(int i=0;i<l.Length;i++){
				
				if(l[i].text=="BACK"){
					l[i].text="返回";
				}else
					if(l[i].text=="to unlock"){
						l[i].text=" 解锁";
					}else
						if(l[i].text=="Energy"){
							l[i].text="能量";
						}else
							if(l[i].text.Contains("Extra +5 Energy")){
								l[i].text="额外的+5能量槽";
							}else
								if(l[i].text=="Coin"){
									l[i].text="金币";
								}else
									if(l[i].text=="Diamond"){
										l[i].text="钻石";
									}else
										if(l[i].text.Contains("Refill Your")){
											l[i].text="充满能量";
										}else
											if(l[i].text=="$"){
												l[i].text="￥";
											}else
												if(l[i].text=="2.99"){
													l[i].text="8";
												}else
													if(l[i].text==""){
														l[i].text="";
													}else
														if(l[i].text==""){
															l[i].text="";
														}else
															if(l[i].text==""){
																l[i].text="";
															}else
																if(l[i].text==""){
																	l[i].text="";
																}
			}
		}

		scene = int.Parse (this.name.Substring (this.name.Length - 1));
		environment=MyEnvironment.GetInstance();
		
		s = environment.getScene (scene);
		// A scene not yet owned keeps its lock shown, labelled with the star count it requires.
		if (s.have == 1) {
			locked.SetActiveRecursively(false);
		} else {
			num.text="需要 "+s.star;
		}
		
	}

	void OnEnable(){
		GGManager.Log ("NGUILvlist OnEnable");
	}
}
