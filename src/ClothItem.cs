/*
 * Represents one cloth slot for the current character, numbered by the last character of its name,
 * with widgets found by exact child names. It subscribes to environment events: on a character
 * change it reloads its Clothes record, on a cloth change it highlights its board, and after a
 * purchase it swaps the buy control for the owned marker. Board sprite "1" marks the chosen cloth
 * and "2" marks the others.
 */
using UnityEngine;
using Privedex.Constant;
using Privedex.Info;

public class ClothItem : MonoBehaviour {
	public int num;
	
	MyEnvironment environment;
	
	
	UILabel cost;
	UILabel id;
	GameObject display;
	GameObject buy;
	GameObject have;
	UISprite board;
	UISprite icon;
	
	public Clothes cloth;
	
	bool havefind;
	
	public void show(){
		// The widget lookup runs lazily, only once, whichever of show or Awake comes first.
		if(!havefind) {havefind=true;find(transform);}
		if(id){
			id.gameObject.active=true;
		}
		if(display){
			display.active=true;
		}
		if(board && num==MyEnvironment.GetInstance().Cloth){
			board.spriteName="1";
		}else{
			board.spriteName="2";
		}
		if(icon!=null){
			// The icon sprite is cloth_<character>_<num>, e.g. cloth_2_1.
			icon.spriteName="cloth_"+environment.Character+"_"+num;
			icon.gameObject.active=true;
		}
		if(board){
			board.gameObject.SetActiveRecursively(true);
		}
		
		// Any slot without a buy control or unowned record shows the owned marker instead.
		if(buy && cloth!=null && cloth.have==0){
			buy.SetActiveRecursively(true);
		}else{
			have.active=true;
		}
	}
	
	public void choose(){
		if(board!=null)
			board.spriteName="1";
	}
	private void find(Transform t){
		for(int i=0;i<t.GetChildCount();i++){
			// Children are visited before the node itself, so the last match found in the walk
			// wins.
			find(t.GetChild(i));
		}
		if(t.name.Equals("id")) id=t.GetComponent<UILabel>();
		if(t.name.Equals("icon")) icon=t.GetComponent<UISprite>();
		if(t.name.Equals("cost")) cost=t.GetComponent<UILabel>();
		if(t.name.Equals("board")) board=t.GetComponent<UISprite>();
		if(t.name.Equals("display")) display=t.gameObject;
		if(t.name.Equals("buy_cloth")) buy=t.gameObject;
		if(t.name.Equals("have")) have=t.gameObject;
	}
	
	public bool buyCloth(){
		bool re=environment.buyCloth(ref cloth);
		if(re){
			cloth.have=1;
			buy.SetActiveRecursively(false);
			
			
		}
		return re;
	}
	
	void Awake(){
		if(!havefind) {havefind=true;find(transform);}
		
		num = int.Parse(name.Substring(name.Length - 1));
		
		environment=MyEnvironment.GetInstance();
		environment.onCharacterChange+=refresh;
		// An initial refresh fills the price and name before any change event fires.
		refresh(environment.getCharactor(environment.Character));
		
		environment.onClothChange+=choose;
		environment.onBuy+=refresh2;
		
		
	}
	
	void refresh(Character c){
		cloth=environment.getCloth(environment.Character,num);
		cost.text=""+cloth.item_coin;
		id.text=cloth.item_name;
		
		
	}
	void refresh2(){
		if(buy && buy.active && cloth!=null && cloth.have==1){
			buy.SetActiveRecursively(false);
			have.active=true;
		}
	}
	
	void choose(Clothes c){
		if(c.key==cloth.key){
			board.spriteName="1";
		}else{
			board.spriteName="2";
		}
	}
	/// <summary>
	/// Removes all three handlers so the environment stops calling into a destroyed slot.
	/// </summary>
	void OnDestroy(){
		if(environment==null) return;
		environment.onCharacterChange-=refresh;
		environment.onClothChange-=choose;
		environment.onBuy-=refresh2;
	}
}
