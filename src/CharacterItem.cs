/*
 * Represents one selectable character slot, numbered by the last character of its GameObject name.
 * Awake finds child widgets by name, then shows the price in coins or diamonds from the
 * environment's Character record. If the slot is the selected character, Awake also registers it
 * as the listener's current_character. Choose and Unchoose toggle the 3D model and the selection
 * markers, and refresh, subscribed to environment.onBuy, swaps the buy controls for the owned
 * marker once the record is owned.
 */
using UnityEngine;
using Privedex.Constant;
using Privedex.Info;

public class CharacterItem : MonoBehaviour {
	public GameObject character;
	
	public int num; 
	
	public GameObject unchoosed;
	public GameObject choosed;
	
	public GameObject buy;
	public GameObject diamond;
	public GameObject cash;
	public GameObject have;
	
	public GameObject display;
	
	public UILabel id;
	public UILabel cost;
	public Character a;
	
	MyEnvironment environment;
	bool havefind;
	bool awake;
	public void Choose() {
		// Slots with no model assigned are left untouched.
		if(!character) {
			return;
		}
		character.SetActiveRecursively(true);
		choosed.SetActiveRecursively(true);
		unchoosed.SetActiveRecursively(false);
	}
	public void Unchoose() {
		if(!character) {
			return;
		}
		character.SetActiveRecursively(false);
		choosed.SetActiveRecursively(false);
		unchoosed.SetActiveRecursively(true);
	}
	
	public void init(){
		// The awake flag makes init run once, so refresh is added to onBuy only once.
		if(awake)return;
		awake=true;
		environment= MyEnvironment.GetInstance();
		environment.onBuy+=refresh;
		// Only the last character is parsed, e.g. "char_3" gives 3; a name ending in a non-digit
		// throws.
		num=int.Parse(name.Substring(name.Length-1));
		if(num!=environment.Character){
			character.SetActiveRecursively(false);
		}else{
			character.SetActiveRecursively(true);
		}
	}
	
	public void Awake(){
		print("qwe");
		if(!character){
			return;
		}
		init();
		
		for(int i=0;i<transform.GetChildCount();i++){
			Transform tmp=transform.GetChild(i);
			if(tmp.name.Contains("diamond")) diamond=tmp.gameObject;
			if(tmp.name.Contains("cash")) cash=tmp.gameObject;
			if(tmp.name.Contains("buy")){
				buy=tmp.gameObject;
				cost=tmp.transform.GetChild(0).GetComponent<UILabel>();
			}
			if(tmp.name.Equals("choosed")) {choosed=tmp.gameObject;}
			if(tmp.name.Equals("unchoosed")) {unchoosed=tmp.gameObject;}
			if(tmp.name.Contains("id")) {id=tmp.GetComponent<UILabel>();}
			if(tmp.name.Contains("icon")) display=tmp.gameObject;
			if(tmp.name.Contains("have")) have=tmp.gameObject;
		}
		
		if(num!=environment.Character){
			choosed.SetActiveRecursively(false);
		}else{
			choosed.SetActiveRecursively(true);
			unchoosed.SetActiveRecursively(false);
			// Requires a GameObject named UI_Character that carries the listener.
			CharacterButtonListenner tmp=GameObject.Find("UI_Character").GetComponent<CharacterButtonListenner>();
			tmp.current_character=this;
		}
		a= environment.getCharactor(num);
		if(a!=null){
			id.text=a.name;
			// The coin price is shown when it is nonzero; otherwise the diamond price is shown.
			if(a.char_coin!=0){
				cost.text=""+a.char_coin;
			}else{
				cost.text=""+a.char_diamond;
			}
		}
		
		// A missing or owned record hides the buy button and both currency markers; an unowned one
		// hides the owned marker and the currency that does not match the price.
		if(a==null || a.have==1){
			buy.SetActiveRecursively(false);
			cash.active=false;
			diamond.active=false;
		}else{
			have.active=false;
			if(a.char_coin==0){
				cash.active=false;
			}else{
				diamond.active=false;
			}
		}
		havefind=true;
	}
	
	void refresh(){
		// havefind is set at the end of Awake, so refresh and show do nothing until the widgets
		// have been looked up.
		if(!havefind) {return;}
		if(buy && buy.active && a!=null && a.have==1){
			buy.SetActiveRecursively(false);
			cash.active=false;
			diamond.active=false;
			have.active=true;
		}
	}
	
	void OnDestroy(){
		if(environment!=null) environment.onBuy-=refresh;
	}
	public bool buyCharacter(){
		// The record is passed by ref, so the environment may replace a before it is marked owned
		// here.
		bool re=environment.buyCharacter(ref a);
		if(re){
			
			a.have=1;
			buy.SetActiveRecursively(false);
			
			diamond.active=false;
			cash.active=false;
		}
		return re;
	}
	
	public void show(){
		if(!havefind) {return;}
		if(id){
			id.active=true;
		}
		if(display){
			display.active=true;
		}
		if(choosed && num==MyEnvironment.GetInstance().Character){
			choosed.SetActiveRecursively(true);
		}else if(unchoosed){
			unchoosed.SetActiveRecursively(true);
		}
		if(buy && a!=null && a.have==0){
			buy.SetActiveRecursively(true);
			if(a.char_coin!=0){
				cash.active=true;
				
			}else{
				diamond.active=true;
				
			}
			
		}
		if(a!=null && a.have==1 &&have){
			have.active=true;
		}
	}
}
