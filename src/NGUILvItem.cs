/*
 * Shows one level button. Start takes the level number from the object's name and the scene from
 * the parent NGUILvlist, then looks up the level and scene records. refresh sets the lock, stars,
 * clear mark, best time and scene-level label from those records.
 */
using UnityEngine;
using Privedex.Constant;
using Privedex.Info;

public class NGUILvItem : MonoBehaviour {

	private UILabel lv_name;
	private UILabel time;
	private GameObject[] star_a;
	private GameObject[] star_b;
	private GameObject starstrip;
	private GameObject locked;
	private GameObject clear;
	public int scene;
	public int lv;
	NGUILvlist list;
	private MyEnvironment environment;
	Scene ss;
	public Level l;



	// Use this for initialization
	void Start () {
		star_a = new GameObject[3];
		star_b = new GameObject[3];
 		// Reads the last two characters of the name, so a name ending in 07 gives level 7. The
 		// parent sets scene in its Awake, which runs before this Start.
 		lv = int.Parse (this.name.Substring (this.name.Length - 2));
		list = this.transform.parent.GetComponent<NGUILvlist> ();

		scene=list.scene;
		environment = MyEnvironment.GetInstance();
		find (this.transform);
		// For scene 2, level 7 this builds the key level_2_7.
		string key = "level_" + scene + "_" + lv;
		l = environment.getLevel (key);
		ss = environment.getScene (scene);
		refresh ();
	}

	public void refresh(){
		if (l.have == 1) {
			locked.SetActiveRecursively(false);
			starstrip.active=true;
			}
		else
			starstrip.active=false;
		if (ss.have == 0) {
			locked.SetActiveRecursively(false);
		}

		// With star = 2, black stars 0 and 1 and gold star 2 are hidden. The star count must stay
		// within 0 to 3 for these indices.
		for (int i=0; i<l.star; i++) {
			star_b[i].active=false;
		}
		for (int i=l.star; i<3; i++) {
			star_a[i].active=false;
		}
		if (l.star != 3) {
			clear.active=false;
		}
		int tt = l.best_time;

		// best_time is in seconds: 125 gives 2 and 5, shown as 02:05.
		int o_f = tt / 60;
		int t_e = tt % 60;

		string f="" + o_f;
		string e="" + t_e;
		if (o_f < 10) {
			f="0"+f;		
		}
		if(t_e<10)
		{
			e="0"+e;
		}
		
		time.text = f+ ":"+ e;

		lv_name.text = ""+scene+"-"+lv;
	}

	private void find(Transform t) {
		for (int i=0; i<t.GetChildCount(); i++) {
			find (t.GetChild (i));
		}
		
		string name = t.name;
		GameObject obj = t.gameObject;
		if (name.Contains ("star_0")) {
			// The name must end in a digit 1 to 3, which maps to index 0 to 2; names containing
			// black go to the black set.
			int index = int.Parse (name.Substring (name.Length - 1)) - 1;

			if (t.name.Contains ("black")) {
				star_b[index] = obj;
			} else {
				star_a[index]=obj;
			}
		}
		if (name.Contains ("time")) {
			time=t.GetComponent<UILabel>();
		}
		if (name.Equals ("lv")) {
			lv_name=t.GetComponent<UILabel>();
		}
		if (name.Contains ("locked")) {
				locked=obj;
		}
		if(name.Contains("clear"))
		{
			clear=obj;
		}
		if(name.Contains("starstrip"))
		{
			starstrip=obj;
		}
	}
}
