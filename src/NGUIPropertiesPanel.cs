/*
 * Shows the current character's speed, jump and life as up to five stars each. Start collects the
 * star objects by name, draws the selected character and subscribes show to the environment's
 * character-change event. OnDestroy removes that subscription, so the shared environment stops
 * calling a destroyed panel.
 */
using UnityEngine;
using Privedex.Constant;
using Privedex.Info;

public class NGUIPropertiesPanel : MonoBehaviour {
	
	//速度和跳的星星组
	GameObject[] jump_star;
	GameObject[] speed_star;
	GameObject[] life_star;
	
	//环境
	private MyEnvironment environment;
	
	void Start () {
		jump_star=new GameObject[5];
		speed_star=new GameObject[5];
		life_star=new GameObject[5];
		find(transform);
		environment=MyEnvironment.GetInstance();
		show(environment.getCharactor(environment.Character));
		environment.onCharacterChange+=show;
	}
	
	private void find(Transform t){
		int index;
		if (t.name.Contains ("heart_")) {
			// Names end in a digit 1 to 5, which maps to index 0 to 4.
			index=int.Parse(t.name.Substring(t.name.Length-1));
			life_star[index-1]=t.gameObject;
		}

		if (t.name.Contains ("jump_")) {
			index=int.Parse(t.name.Substring(t.name.Length-1));
			jump_star[index-1]=t.gameObject;
		}
		if (t.name.Contains ("speed_")) {
			index=int.Parse(t.name.Substring(t.name.Length-1));
			speed_star[index-1]=t.gameObject;
		}
		
		
		
		for (int i=0; i<t.GetChildCount(); i++) {
			find(t.GetChild (i));
		}
	}
	
	//在游戏开始读取人物属性并显示
	private void show(Character c){
		// Speed 3 gives one star and each further 0.5 adds one, so speed 4 gives 3. Jump counts
		// from 1.5 the same way, so jump 2.5 gives 3. Each count, like life, must stay within 0 to
		// 5.
		int num_k=Mathf.FloorToInt((c.speed-3)/0.5f)+1;
		int num_s=Mathf.FloorToInt((c.jump-1.5f)/0.5f)+1;
		
		for(int i=0;i<num_k;i++){
			speed_star[i].active=true;
		}
		for (int i=num_k; i<5; i++) {
			speed_star[i].active=false;
		}
		
		for(int i=0;i<num_s;i++){
			jump_star[i].active=true;
		}
		
		for(int i=num_s;i<5;i++){
			jump_star[i].active=false;
		}
		
		for(int i=0;i<c.life;i++){
			life_star[i].active=true;
		}
		
		for(int i=c.life;i<5;i++){
			life_star[i].active=false;
		}
	}
	
	void OnDestroy(){
		environment.onCharacterChange-=show;
	}
	
	void Update () {
	}
}
