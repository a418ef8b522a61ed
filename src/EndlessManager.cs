/*
 * Builds an endless track toward negative x: next() picks a level prefab, places it at the track's
 * current end and links the previous piece's end to its start. Update records the best distance,
 * sorts game.cp a few frames after each new piece, and rotates three backgrounds as the player
 * passes them. restart relies on the arrays that Start loads.
 */
using UnityEngine;

public class EndlessManager : MonoBehaviour
{
    private GameController game;
	private Privedex.Constant.MyEnvironment environment;

    private int count = 50; //防止节点还没刷新,玩家就到了尽头无法创造下一个平台
	private int n = 9;      //上一次产生的场景编号

    private GameObject[] list;
    private GameObject[] background;
    public GameObject p;
    public float x;
    public PlatForm start;
    public GameObject bb;
    public GameObject aa;
    public GameObject cc;
    private int m;
    private int b_num;
    public UILabel meter;
    private float b_x =-168;
    private int num;
    private int d;
    /// <summary>
    /// Bitmask over list indices: a set bit marks a piece already used in the current 40-piece
    /// cycle.
    /// </summary>
    private long biaoji;
    
    private GameObject lv;
    private int scene;
    public int me;
    public Flag flag;
    public bool win;

	//胜利/失败
	public void over(){
		// Only a strictly greater distance replaces the saved best, so a tie counts as a fail.
		if (environment.Endless_Meter < me) {
			environment.Endless_Meter = me;
			win = true;
			game.audio.Win();
		}
		else{
			win = false;
			game.audio.Fail();
		}
	}

    public void restart()
    {
        b_num = 1;
        biaoji = 0;
        d = 0;
        me = 0;
        m = 0;
        meter.text ="" + me;

        if (aa) Destroy(aa);
        if (bb) Destroy(bb);
        if (cc) Destroy(cc);
        if(lv)Destroy(lv);
        lv = new GameObject("lv");
        p = null;
        // x is the distance from the start where the next piece begins.
        x = game.Start_Platform.GetComponent<Attribute>().Length;
        game.resets = null;
        game.last_r = null;
        p = next();
        start.next = p.GetComponent<Attribute>().start;
        bb = nextBackground();
        cc = nextBackground();
    }

	void Start(){
        game = GameObject.Find("GameController").GetComponent<GameController>();
		game.replay_switch = false;
		environment = Privedex.Constant.MyEnvironment.GetInstance();

        list = new GameObject[100];
        background = new GameObject[12];
		// Fills list[0..39] with ten pieces from each of four scene folders, so index scene*10+j
		// holds piece j+1 of that scene.
		for (int i = 1; i <= 4; i++)
        {
            for (int j = 0; j < 10; j++ )
                list[num++] = Resources.Load("Scenes/"+i+"/lv_"+ (j+1)) as GameObject;
        }
        for (int i = 0; i <4 ; i++)
        {
            background[i] = Resources.Load("Scenes/" + (i + 1) +"/Background") as GameObject;
        }
        restart();
        Instantiate(Resources.Load("Scenes/1/Start_Terrain") as GameObject);
	}

	public void Update(){
        int current = Mathf.Abs(Mathf.FloorToInt(game.playerController.transform.position.x - game.Start_Position.position.x));
        if (current > me)
        { 
            me = current;
            meter.text = "" + me + '米';
        }
        if (count < 15)
        {
            count++;
            if (count == 15)
            {
                game.cp.sort();
            }
        }
        // Once the player passes the newest background cc, the oldest is dropped and a new one is
        // placed 168 units further on.
        if (game.playerController.transform.position.x <= cc.transform.position.x)
        {
            if (aa != null)
            {
                Destroy(aa);
            }
            aa = bb;
            bb = cc;
            cc = nextBackground();
        }
	}



    public GameObject nextBackground()
    {
        m++;
        m %= 4;
        GameObject res = (GameObject)Instantiate(background[m]);
        res.transform.position = new Vector3(b_num*b_x,0,0);
        b_num++;
        
        return res;
    }
    
	public GameObject next(){
        if (d == 40)
        {
            d = 0;
            biaoji = 0;
        }
        // Each scene group is visited once every four pieces, so d/4 counts its used pieces and
        // the range covers only the unused ones (d=8 gives 0..6). For d=36..39 the range is empty
        // and Random.Range returns 0.
        int value = Random.Range(0, 9 - (d/4));
	    
        d ++;
	    if (!p)
	    {
	        value = 0;
	    }
        else
        {
            int show = scene*10 - 1;
            // Skips set bits to reach the (value+1)-th unused piece of the current scene: with
            // scene 1, value 2 and no bits set, show ends at 12.
            for (int i = 0; i <= value; i++)
            {
                show++;
                while ((biaoji & (1L << show)) != 0)
                {
                    show ++;
                }
            }
            biaoji += (1L << show);
            value = show;

            
        }
	    scene ++;
        scene %= 4;
	    n = value;

        game.cp.Clear();
        
        GameObject res = (GameObject)Instantiate(list [value]);
        res.transform.parent = lv.transform;
        res.name = "" + value;
        res.transform.position = x*(new Vector3 (-1, 0, 0));


		x += res.GetComponent<Attribute> ().Length;
		// Restarts the frame counter, so Update sorts game.cp 15 frames later.
		count = 0;
        if (p != null)
        {
            p.GetComponent<Attribute>().end.next = res.GetComponent<Attribute>().start;
        }

	    return p = res;
	}
}
