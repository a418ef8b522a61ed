/*
 * Builds the end-of-level result panel. Awake creates three-slot star arrays, finds labels, panels
 * and stars by name through the whole tree, and swaps some English label texts for Chinese ones.
 * show activates the panel tree, computes the coin reward, adds it to cash and to the achievement
 * total, and shows either the win or the failed controls. Update waits until the first star's
 * UIAnchor has been disabled, then animates the stars in turn with coroutines. The freshman path
 * gives no reward, shows all three stars and later calls ui.showEndTips.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Jalrinor.Cs;
using Privedex.Constant;

public class CheckoutPage : MonoBehaviour {

    public UILabel time;
    public UILabel coin;
	public UILabel time2;
	public UILabel end_text;
    public GameObject[] star_a;
    public GameObject[] star_b;

    private MyEnvironment environment;
	
	public UISprite ee;
    public GameController game;
	
	int p;
	
	public GameObject win;
	public GameObject failed;
	public GameObject restart;
	public GameObject next;
	public PlayingButtonListenner ui;
    // Use this for initialization
    void Awake() {
		star_a=new GameObject[3];
		star_b=new GameObject[3];
        find(transform);
        environment = MyEnvironment.GetInstance();

        game = GameObject.Find("GameController").GetComponent<GameController>();
        UILabel[] texts = gameObject.GetComponentsInChildren<UILabel>(true);
        for (int n = 0; n < texts.Length; n++)
        {
            Debug.Log(" CheckoutPage text -------------" + texts[n].text);
            if (texts[n].text == "Coin")
                texts[n].text = "金币";
            else if (texts[n].text == "Retry")
                texts[n].text = "重试";
            else if (texts[n].text == "Next  Level")
                texts[n].text = "下一级";
            else if (texts[n].text == "Yummy!\nAll gold in your sight.")
                texts[n].text = "";
            else if (texts[n].text == "COINS")
                texts[n].text = "";
        }
    }
    void find(Transform t) {
        if (t.name.Contains("text")) {
            
            if (t.name.Equals("coin_text")) { coin =t.GetComponent<UILabel>();}
            if (t.name.Equals("time_text")) { time = t.GetComponent<UILabel>(); }
            if (t.name.Contains("end_text")) { end_text = t.GetComponent<UILabel>(); }
        }
		if(t.name.Contains("win")) { win=t.gameObject;}
		if(t.name.Contains("failed")) { failed=t.gameObject;}
		if(t.name.Contains("Restart")) { restart=t.gameObject;}
		if(t.name.Contains("Next")) { next=t.gameObject;}
		if(t.name.Contains("star_")){
			// Star names end in a digit from 1 to 3; e.g. "star_a_2" fills star_a[1], and star
			// names without "_a_" go to star_b.
			int tmp=int.Parse(t.name.Substring(t.name.Length-1));
			if(t.name.Contains("_a_")){ star_a[tmp-1]=t.gameObject; }
			else { star_b[tmp-1]=t.gameObject; }
		}
		for(int i=0;i<t.GetChildCount();i++){
			find(t.GetChild(i));
		}
    }
	void notify(Transform t){
		// Every descendant is activated except stars, itemShop, the win and failed panels and, for
		// freshman, Next; returning early also skips their subtrees.
		if(t.name.Contains("star")){
			return;
		}
        if (t.name.Contains("itemShop"))
        { 
            return; 
        }
		if(game.freshman && t.name.Contains("Next")){
			return;
		}
		if(t.gameObject==win || t.gameObject==failed) {
			return;
		}
		t.gameObject.active=true;
		for(int i=0;i<t.GetChildCount();i++){
			notify(t.GetChild(i));
		}
	}
    public void show() {
		// show can be called before Awake has run, so Awake is called here to fill the references.
		if(game==null){
			Awake();
		}
		enabled=true;
		if(game.freshman){
			notify(transform);
			win.active=true;
			for(int i=0;i<3;i++) star_b[i].active=true;
			for(int i=0;i<3;i++) {
				star_a[i].active=true;
				star_a[i].GetComponent<UISprite>().alpha=0;
			}
			return;
		}
		// ads flips between 0 and 1, so ads are shown on every second result screen.
		environment.ads^=1;
		if(environment.ads==0){
			testAndroid.showAds();
		}
		
		
		int tmp=Mathf.FloorToInt(game.last_time);
        int min=tmp/60;
        int sec=tmp%60;
        // Base reward is (Scene - 1) * 50 + 20; e.g. scene 3 gives 120.
        int value=(environment.Scene-1)*50+20;
        string mins=""+min;
        string secs=""+sec;
        if(min<10)mins="0"+min;
        if(sec<10)secs="0"+sec;
        notify(transform);
		if(!game.isEndless) {
			for(int i=0;i<3;i++) star_b[i].active=true;
		}
        
		if(game.playerController.win){
			Win();
		}
		if(game.isEndless){
			ee.spriteName="mishutubiao";
			time2.text="距离";
			time.text=""+game.endless_manager.me+"米";
			// The endless reward is the distance plus a random 50 to 99, since the integer Range
			// excludes its upper bound.
			value = game.endless_manager.me + Random.Range(50,100);
            Singleton<FlurryLogger>.Instance.Endless_Play_Meter(environment.game_days, game.endless_manager.me);
			if(game.endless_manager.win){
				end_text.text="新纪录!!!";
			}else{
				end_text.text="最高记录是 "+environment.Endless_Meter+ "米.";
			}
			end_text.gameObject.active = true;
		}else{
			end_text.text=string.Empty;
			time2.text="时间";
			time.text=""+mins+":"+secs;
			if(game.playerController.win){
				// Time bonus is floor((current_time - last_time + 10) * 20 / current_time), never
				// below 0; e.g. 100 and 60 give 50 * 20 / 100 = 10, and three stars add 10 more.
				value+=Mathf.Max(Mathf.FloorToInt(((game.current_time-game.last_time+10)*20.0f/game.current_time)), 0);
				
				if(game.star_num==3){
					value+=10;
				}
			}else{
				// A lost level replaces the reward with a random 10 to 19.
				value=Random.Range(10, 20);
			}
		}

        Singleton<FlurryLogger>.Instance.Coins_Out("FinishGame", value);

		environment.Cash+=value;
		MyAchievement.GetInstance().Get_free_coins += value;
        coin.text = "+" + value;
		
		if(!game.isEndless){
			failed.active=!game.playerController.win;
			win.active=game.playerController.win;
		}else{
			failed.active=!game.endless_manager.win;
			win.active=game.endless_manager.win;
		}
		// Restart and Next follow playerController.win even in endless mode.
		restart.SetActiveRecursively(!game.playerController.win);
		next.SetActiveRecursively(game.playerController.win);
    }
	
	IEnumerator WaitAndPrint (float waitTime,GameObject r,int n) {
		yield return new WaitForSeconds(waitTime);
		r.GetComponent<UISprite>().alpha=1;
		r.animation.Play("Day1");
    }
    IEnumerator WaitAndPrint2 (float waitTime) {
		yield return new WaitForSeconds(waitTime);
		
		ui.showEndTips();
    }
	public void Win(){
		for(int i=0;i<game.star_num;i++){
			star_a[i].active=true;
			star_a[i].GetComponent<UISprite>().alpha=0;
		}
	}
	public void Update(){
		if(!game.playerController.win){
			enabled=false;
		}else if(game.freshman){
			if(!star_a[0].GetComponent<UIAnchor>().enabled){
				enabled=false;
				for(int i=0;i<3;i++){
					// Each freshman star is wrapped in a new parent placed at the star's position,
					// with unit scale.
					Transform t=new GameObject().transform;
					t.parent=star_a[i].transform.parent;
					t.position=star_a[i].transform.position;
					t.transform.localScale=new Vector3(1,1,1);
					star_a[i].transform.parent=t.transform;
					StartCoroutine(WaitAndPrint(0.1f+0.8f*i,star_a[i],i));
				}
				// The end tips appear 3 seconds after the star sequence starts.
				StartCoroutine(WaitAndPrint2(3.0f));
			} 
		}else{
			if(!star_a[0].GetComponent<UIAnchor>().enabled){
				enabled=false;
				for(int i=0;i<game.star_num;i++){
					// The star is briefly unparented so its parent can be moved onto the star's
					// world position, then reparented; stars then start at 0.1, 0.9 and 1.7
					// seconds.
					Transform p=star_a[i].transform.parent;
					star_a[i].transform.parent=null;
					p.position=star_a[i].transform.position;
					star_a[i].transform.parent= p;
					StartCoroutine(WaitAndPrint(0.1f+0.8f*i, star_a[i],i));
				}
			}
		}
		
		
	}
}
