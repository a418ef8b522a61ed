/*
 * Runs one play session. Awake reads the chosen scene, level, character and booster from
 * MyEnvironment. InitLevel then builds the start platform, level, end platform, player and skin
 * from Resources and links the platforms into one chain. FingerListenner's first press calls
 * gameStart, after which Update counts elapsed time against the level's target and expires
 * boosters. playerDie either respawns the player or starts a replay. gameRestart and resurrection
 * restore state. Win scores stars, saves progress and moves on, and every scene change goes
 * through the Loading scene with its target stored in SceneManager params.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Jalrinor.Scenes;
using Jalrinor.Cs;
using Privedex.Constant;

/// <summary>
/// 游戏控制类
/// </summary>
public class GameController : MonoBehaviour {

	private enum GameState
	{
		Play,
		Pause,
		Settings
	}

    /// <summary>
    /// InitLevel and gameRestart overwrite this with the character's life.
    /// </summary>
    public int life = 5;
    public bool freshman;
	/// <summary>
	/// Only the first Awake sets this; later controllers leave it pointing at the first one.
	/// </summary>
	public static GameController instance;
	public AudioManager audio;
    private FileUtils fileutils = FileUtils.getInstance();
    private SceneManager sceneManager;
    public Transform win;
	//低端手机标示
    public bool low;
    //重置脚本
    public Reset[] resets;
    /// <summary>
    /// The resets array from the previous Init, so that Reset also re-arms objects under the
    /// earlier level.
    /// </summary>
    public Reset[] last_r;

    public ThirdPersonController playerController;

    public testAndroid androidController;

    public GameObject Background;

    public GameObject Level;

    public GameObject player;

    private float gameStartTime;
    private float lastStartTime;
    /// <summary>
    /// The target in seconds, replaced by l.target_time in Awake; the countdown shows this minus
    /// the whole seconds elapsed.
    /// </summary>
    public int current_time = 150;
    public UILabel time;
    /// <summary>
    /// Elapsed play seconds for the current attempt; Win saves it as the best time.
    /// </summary>
    public float last_time;
    public bool gamestart;

    private List<UnityEngine.Object> r;
    public GameObject star;
    
    /// <summary>
    /// The timeScale saved by pause, restored when unpausing.
    /// </summary>
    private float tt;

    private FingerListenner f;
    private string lv_name;
    //游戏开始前等待影子骑士跳完
    private GameObject BeforeStart;
    private string s1;
    private string s2;
    //编辑关卡
    private Hashtable data;
    //开始台
    public Transform Start_Platform;
    //结束台
    public Transform End_Platform;
    //开始位置
    public Transform Start_Position;
    //checkpoint管理
    public CPManager cp;
    //check管理
    public CheckManager check_manager;
    /// <summary>
    /// While this is true, Update returns at once, so neither the timer nor boosters advance.
    /// </summary>
    public bool isReplay;

	//回放
    public ReplayController replay;
    //回放开关
    public bool replay_switch;
    //回放设置
    private Privedex.Replay.Settings settings;

    //跟随摄像机
    public SmoothFollow camera;

    //无止境模式标示
    public bool isEndless;

    //关卡信息
    private Privedex.Info.Level l;

    //无止境模式控制类
    public EndlessManager endless_manager;
    //背景跟随脚本
    public FollowBackground follow_background;

    private MyEnvironment environment;
	//按键管理
	public PlayingButtonListenner ui;
	//角色
	public Privedex.Info.Character c;
	//星星
	public int star_num;
	//复活次数
	public int resurrection_times;
	//表情
	public int e_num;
	public GameObject[] e;

	//道具
	public float item_time;
	//道具类型
	public int item_type;
	/// <summary>
	/// The selected booster. item_time is the Time.time it started, or 0 if none has been used this
	/// attempt, and use_item turns true once it has been stopped.
	/// </summary>
	public Privedex.Info.Item item;

	private Privedex.Info.Scene scene;

	private GameObject item_o;
	
	private Material m;
	
	/// <summary>
	/// Death counter in low mode, used to show an ad every sixth death.
	/// </summary>
	private int x;
	
	private bool use_item;

    public void showExpression() {
        // e_num is not changed in this class; expressions stop once it exceeds 3.
        if (e_num > 3) {
            return;
        }
        int i = UnityEngine.Random.Range(0, e.Length);
        GameObject go = Instantiate(e[i]) as GameObject;
        go.active = true;
    }

    public void getStar() {
        // Only the first pickup per attempt counts: star_num goes from 0 to 1 and a star effect
        // follows the player. gameRestart sets it back to 0.
        if (star_num == 0) {
            star_num++;
            InitResources("Effects/Star").GetComponent<follow>().tt = playerController.transform;
            audio.Star();
        }
    }
	//复活
	public void resurrection() {
		// Adds a life and clears the death flag. The "first_resurrection" marker makes the revive
		// event log only once ever.
		life++;
		ui.setLife(life);
		ui.huo();
        player_die = false;
        {
            if (fileutils.ReadFile("first_resurrection") == null)
            {
                fileutils.WriteFile("first_resurrection", 11);
                if (isEndless)
                {
                    Singleton<FlurryLogger>.Instance.Level_Revive(-1);
                }
                else
                {
                    Singleton<FlurryLogger>.Instance.Level_Revive(environment.nLevel);
                }
            }
        }
	}

    /// <summary>
    /// Ends playback and puts the player back at the start, as transitionEnd does when no replay
    /// runs.
    /// </summary>
    public void replayClose() {
        isReplay = false;
        ui.ShowReplay(false);
        replay.removeOld();
        playerController.Relive();
        camera.reset();
        ui.ShowBackPage();
	}
	
    public void backToGame() {
		if(life > 0&&player_die){
			player_die = false;
		}
    }

	public void replaySwitchChange() {
		// The setting is stored in environment.Replay, which Awake reads on the next load;
		// switching it off also discards the recorded run.
		replay_switch = !replay_switch;
		environment.Replay = replay_switch;
		if (!replay_switch) {
			replay.removeOld();
		}
	}

    public bool player_die = true;
    public void playerDie() {
		// Low mode never costs a life. x counts deaths from 1 to 6, shows an ad on the sixth and
		// wraps to 0, and the player respawns at once.
		if(low){
			x++;
			if(x == 6){
				x = 0;
				testAndroid.showAds();
			}
			playerController.Relive();
			player_die = true;
			camera.reset();
			ui.lowDie();
			return;
		}
		// A running booster is stopped first, so its stat bonus is removed before the respawn.
		if (item_time != 0&&!use_item) {
			itemStop();
		}
		if(!freshman){
			life--;
			ui.setLife(life);
		}
		// A normal player loses a life and the transition page plays. A freshman skips straight to
		// transitionEnd.
		if(!freshman){
            ui.transitionPage.enabled = true;
		}else{
			transitionEnd();
		}
		player_die = true;
    }

	private void itemStop() {

		// Set first, so Update and the other callers do not stop the same booster twice.
		use_item = true;

        // Removes exactly the speed and jump that useItem added, so the two must stay paired.
        playerController.runSpeed -= item.speed;
        playerController.jumpHeight -= item.jump;
		
		if (item_o) {
			Destroy(item_o);
		}

		if (item_type == 2) {
			playerController.whosyourdaddy = false;
		}

		if (item_type == 1) {
			playerController.trail.gameObject.active = false;
		}

		// Undoes the type 4 effect by setting the colour back to white and gravity back to 20.
		if (item_type == 4) {
			m.color = Color.white;
            playerController.gravity = 20;
		}
	}

	/// <summary>
	/// Direction of the type 4 flash: -1 fades green and blue down, +1 brings them back up.
	/// </summary>
	private int fff = -1;
	
    public void transitionEnd() {
        // A replay plays only when the switch is on and the run is not endless, low or freshman.
        if (replay_switch && !isEndless && !low && !freshman) {
            replayBegin();
        } else {
            playerController.Relive();
            camera.reset();
            ui.ShowBackPage();
        }
    }

    public void replayBegin() {
        isReplay = true;
        replay.begin();
        ui.ShowReplay(true);
    }

    public void pause() {
        // Toggle: for example, timeScale 1 is saved to tt and set to 0, and the next call restores
        // 1.
        if (Time.timeScale == 0) {
            Time.timeScale = tt;
        } else {
            tt = Time.timeScale;
            Time.timeScale = 0;
        }
    }

	public void useItem() {
        // item_time is reset only in gameRestart, so only one booster can be used per attempt,
        // even after it expires.
        if (item_time != 0 || !playerController.isControllable)
        {
			return;
		}

		if (item.count > 0) {
			ui.daoju.gameObject.SetActiveRecursively(false);
            item.count--;
			item.save();
            int temp = 0;
            // The per-type use count is kept in a file; for example, the third use of type 2
            // writes 3 and logs Booster_Use(days, 2, 3).
            if(fileutils.ReadFile("item_use_times" + item_type) != null)
                temp = fileutils.ReadInt("item_use_times" + item_type);
            temp++;
            fileutils.WriteFile("item_use_times" + item_type, temp);
			Singleton<FlurryLogger>.Instance.Booster_Use(environment.game_days,item_type,temp);
            item_time = Time.time;
			audio.useItem(item_type);
			if (item_type == 2) {
				item_o = InitResources ("ItemEffect/" + environment.Item);
				item_o.GetComponent<follow>().tt = playerController.transform;
			}

            // Type 2 adds an invulnerability flag and a following effect, type 1 a trail, and type
            // 4 a red material with gravity doubled to 40. For type 3, Update holds the level
            // timer while it runs.
            playerController.jumpHeight += item.jump;
            playerController.runSpeed += item.speed;
			if (item_type == 2) {
				playerController.whosyourdaddy = true;
			}
			
			if (item_type == 1) {
                playerController.trail.gameObject.active = true;
			}
			
			if (item_type == 4) {
				m.color = Color.red;
                playerController.gravity = 40;
			}
		}		
	}

    void OnDestroy() {
        // Pairs with the += in Awake, so the environment stops calling setItem on a destroyed
        // controller.
        environment.onItemChange -= setItem;
    }

    public void setItem(int t) {
        item_type = t;
        item = environment.getItem(t);
    }

    void Awake() {
		if(instance == null){
			instance = this;
		}
        

		environment = MyEnvironment.GetInstance();
        // When environment.yindao is set outside freshman mode, environment.yindaojiesu is called
        // before anything else is read.
        if (environment.yindao&&!freshman)
        {
            environment.yindaojiesu();
        }
        
		scene = environment.getScene(environment.Scene);

        isReplay = false;
        r = new List<UnityEngine.Object>();
		_gameState = GameState.Play;
        
        settings = Privedex.Replay.Settings.getInstance();
        replay_switch = environment.Replay;

        gamestart = false;

        sceneManager = SceneManager.GetInstance();
        BeforeStart = GameObject.Find("BeforeStart");
		
		l = environment.getCurrentLevel();
        // The level's target time replaces the field default before the UI shows it in Start.
        current_time = l.target_time;

		//初始化道具
        setItem(environment.Item);
		// Later booster changes made in the environment reach this controller through setItem.
		environment.onItemChange += setItem;

        if (environment != null) {
            s1 = "Scenes/" + environment.Scene + "/lv_" + environment.Lv;
			// Low mode loads a different character folder; for example, Character 3 gives
			// "Character_low/character_03". With Scene 2 and Lv 5, s1 is "Scenes/2/lv_5".
			if (low) {
                s2 = "Character_low/character_0" + environment.Character;
			}else{
				s2 = "Character/character_0" + environment.Character;
			}
			// c must be set before InitLevel, which reads its life, speed and jump.
			c = environment.getCharactor(environment.Character);
        } else {
            //编辑关卡 假设保存了 场景地址和主角地址（状态继承）
            s1 = "Scenes/2/lv_1";
            s2 = "Character/character_04";
            data = new Hashtable();
            data.Add("scene", s1);
            data.Add("character", s2);
        }

        InitLevel(s1, s2);

		f = GetComponent<FingerListenner>();

        // Update waits more than 5 frames before sorting the checkpoint managers and initialising
        // the replay.
        sort = true;
        count = 0;


		InitTarget();

		// Endless runs log with level -1. Marker files make each "first play" event fire once per
		// install.
		if (isEndless && !low) {
			endless_manager = GameObject.Find("EndlessManager").GetComponent<EndlessManager>();
            Singleton<FlurryLogger>.Instance.Level_Play_Replay(-1);
            if (fileutils.ReadFile("first_open_endless") == null)
            {
                fileutils.WriteFile("first_open_endless", 11);
                Singleton<FlurryLogger>.Instance.Endless_Play_First(environment.game_days);
            }
        } else {
            if (fileutils.ReadFile("first_open_" + environment.nLevel) == null)
            {
                fileutils.WriteFile("first_open_" + environment.nLevel, 11);
                Singleton<FlurryLogger>.Instance.Level_Play_First(environment.nLevel);
            }
            Singleton<FlurryLogger>.Instance.Level_Play_Replay(environment.nLevel);
		}
    }

	private void InitTarget() {
	}

    public void quit() {
        // Unpauses before leaving, since timeScale carries over into the scene that is loaded
        // next.
        if (Time.timeScale == 0) {
            Time.timeScale = tt;
        }
        Hashtable Params = new Hashtable();

		// Endless returns to the Character scene and everything else to GameList, both through
		// Loading.
		if(isEndless && !low){
            Params.Add("Scene", "Character");
		}else{
            Params.Add("Scene", "GameList");
		}
		sceneManager.SetSceneParams("Loading", Params);
		Application.LoadLevel("Loading");
    }

    //临时关卡控制
    public void next() {
		if(freshman){
			quit();
			return ;
		}
        Hashtable Params = new Hashtable();
        // nextLv returns null after the last level, which leads to Main. An owned next level (have
        // == 1) loads Playing and costs one Power, otherwise GameList; low mode always loads
        // Playing_low.
        Privedex.Info.Level l = environment.nextLv();

        if (l == null) {
            Params.Add("Scene", "Main");
            sceneManager.SetSceneParams("Loading", Params);
            Application.LoadLevel("Loading");
        } else {
            if (!low) {
                if (l.have == 1) {
                    Params.Add("Scene", "Playing");
                    environment.Power -= 1;
                } else {
                    Params.Add("Scene", "GameList");
                }
            } else {
                Params.Add("Scene", "Playing_low");
            }
			
            sceneManager.SetSceneParams("Loading", Params);
            Application.LoadLevel("Loading");
        }       
	}

    public void LevelReady() {
    }

	private GameState _gameState;
	public bool sort;
	private int count;
    public void InitLevel(string s, string p) {
        lv_name = s;
        if (isEndless) {
            lv_name = "lv_Endless";
        }
		
        if (Time.timeScale == 0) {
            Time.timeScale = tt;
        }

        // The folder part of the level path; for example, "Scenes/2/lv_5" gives "Scenes/2/".
        // Background, Start_Terrain, S and E are loaded from it.
        string prefix = s.Substring(0, s.LastIndexOf("/") + 1);

        // Pieces are created only when the fields are unset, so objects already assigned in the
        // scene are kept.
        if (!Background && !isEndless && !low) {
			Background = InitResources (prefix + "Background");
            InitResources(prefix + "Start_Terrain");
        }

        if (!isEndless) {
            if (Start_Platform == null) {
                Start_Platform = InitResources(prefix + "S").transform;
                // The "start" object is looked up by name after S is created.
                Start_Position = GameObject.Find("start").transform;
            }

            if (End_Platform == null) {
                End_Platform = InitResources(prefix + "E").transform;
            }
        }

		if (player == null) {
			player = InitResources (p);
		}
        
		playerController = player.GetComponentInChildren<ThirdPersonController> ();
        
        if (!Level && !isEndless) {
            Level = InitResources(s);
            // The course runs toward negative x. With a start Length of 20 and a level Length of
            // 300, Level sits at x = -20 and End_Platform at x = -320. The next links chain the
            // start platform, level and end platform in that order.
            Level.transform.position = Start_Platform.GetComponent<Attribute>().Length * new Vector3(-1, 0, 0);
            Start_Platform.GetComponentInChildren<PlatForm>().next = Level.GetComponent<Attribute>().start;
            Level.GetComponent<Attribute>().end.next = End_Platform.GetComponentInChildren<PlatForm>();
			End_Platform.position = Level.transform.position + Level.GetComponent<Attribute>().Length  * new Vector3(-1, 0, 0);
			End_Platform.transform.parent = Level.transform;
        }

        if (Level != null) {
            Init(Level.transform);    
        }

		// Character stats set the base values; boosters add to and subtract from them.
		life = c.life;
        playerController.runSpeed = c.speed;
        playerController.jumpHeight = c.jump;

		//设置皮肤
		m = Instantiate(Resources.Load("Character/Cloth/" + environment.Character +"/"+environment.Cloth))as Material;
		playerController.GetComponentInChildren<SkinnedMeshRenderer>().material = m;

        playerController.startPosition = Start_Position;

        playerController.transform.position = Start_Position.position;
        
		playerController.restart();
        
		if (follow_background) {
            follow_background.tt = playerController.transform;
        }
        LevelReady();
    }

    public void gameStart() {
        
		if (!low) {
            ui.initLife(life);
			ui.CloseTips();
            ui.ShowGame();
            if (freshman)
            {
                GetComponent<TextController>().ShowGesture(0);
            }
		}
        // The timer starts here, so last_time counts from the first touch, not from the scene
        // load.
        playerController.gameStart();
        player_die = false;
		ui.setTime (current_time);
        
        gamestart = true;
        gameStartTime = Time.time;
        lastStartTime = Time.time;
        last_time = 0;
	}

    public void gameRestart() {
		audio.Begin();
		// Unpauses through pause() so tt is restored.
		if (Time.timeScale == 0) {
			pause ();
		}

		if (item_time != 0&&!use_item) {
			itemStop();
		}
		
		// Clearing item_time lets a booster be used again on the new attempt.
		item_time = 0;
        
		use_item = false;

		if (star) {
			star.active = true;
		}
		star_num = 0;

		last_time = 0;
        resurrection_times = 0;

        replay.removeOld();

		ui.setTime (current_time);

        gamestart = false;

        life = c.life;

        playerController.restart();
        // Runs after the player's restart, re-arming objects of the current and previous level.
        Reset();

        if (isEndless) {
            endless_manager.restart();
        }

        if (isEndless && !low) {
            Singleton<FlurryLogger>.Instance.Level_Play_Replay(-1);
        } else {
            Singleton<FlurryLogger>.Instance.Level_Play_Replay(environment.nLevel);
        }
	}

    public void removeLevel() {
    }

    public GameObject InitResources(string s) {
        return (GameObject)Instantiate(Resources.Load(s, typeof(GameObject)));
    }

    public void Init(Transform t) {
        if (resets != null) {
            last_r = resets;
        }
        // The old set is kept in last_r before being replaced.
        resets = t.GetComponentsInChildren<Reset>();
    }

    void Update () {

		if(isReplay){
			return ;
		}

        if (sort && !isEndless) {
            if (count > 5) {
                cp.sort();
                check_manager.sort();
                replay.Init();
                sort = false;
            }
            count++;
        }


		if (item_time != 0&&!use_item) {
			// For example, with item.time 10 and a start at 100, the booster stops at 110; from
			// 108 onward, type 2 calls shinning.change each frame and type 4 flashes.
			if (Time.time - item_time >= item.time) {
				
				itemStop();

			}else{
				if(item_type == 2&&Time.time - item_time >= item.time -2){
					item_o.GetComponent<shinning>().change();
				}
				if(item_type == 4&&Time.time - item_time >= item.time -2){
					if(fff > 0){
						
						// Green and blue move by 10 × deltaTime per frame, about 0.167 at 60 fps,
						// turning back at 1 and 0, so the colour swings between red and white.
						float temp = m.color.g + fff* Time.deltaTime*10;
						m.color = new Color(1,temp,temp);
						if(temp >=1){
							fff = -1;
						}
					}else{
						
						float temp = m.color.g + fff* Time.deltaTime*10;
						m.color = new Color(1,temp,temp);
						if(temp <=0){
							fff = 1;
						}
					}
				}
			}
		}

        if (!isEndless) {
            if (gamestart && Time.timeScale != 0 && !playerController.win && !isReplay && !player_die) {
				// The level timer holds while a type 3 booster is active.
				if(item_type != 3 || item_time == 0||use_item){
                    last_time += Time.deltaTime;
				}
            }
            // For example, current_time 150 and last_time 42.7 show 108; at 150 or more the
            // display stays at 0, and nothing here ends the run.
            if (last_time < current_time) {
                int elapsed = Mathf.FloorToInt(last_time);
                int s = current_time - elapsed;
				ui.setTime(s);
            } else {
				ui.setTime (0);
            }
        } else {
            // Endless mode only accumulates time and shows no countdown.
            last_time += Time.deltaTime;
        }
	}

    public void SkipBeforeStart() {
    }
    

    public void Reset(){
        lastStartTime = Time.time;
        if (resets != null) {
            foreach (Reset r in resets) {
                r.doit();
            }
        }
        if (last_r != null) {
            foreach (Reset r in last_r) {
                r.doit();
            }
        }
    }

    void Start(){
        ui.setTime(current_time);
        GGManager.showAD(3);
        GGManager.showBanner();
        GGManager.OperationMain();
		// audio is assigned only here, after Awake, so code that runs during Awake cannot use it.
		audio = Jalrinor.Cs.SingletonScript<AudioManager>.Instance;
    }

    public void Win(){
        
		// The win flag makes the body run once, even if Win is called again.
		if(! playerController.win){
			playerController.win = true;
            playerController.transform.position = win.position;
			if(item_time != 0&&!use_item){
				itemStop();
			}
            
            Singleton<FlurryLogger>.Instance.Level_Time(environment.game_days, environment.nLevel, Mathf.FloorToInt(last_time));
            
			audio.Win();

			// One star for finishing, one more for beating the target time, plus any pickup from
			// getStar; for example, a pickup and 120 < 150 give 3. Low mode always gives 3.
			if (!low) {
                if (last_time < current_time)
                {
					star_num++;
                }
				star_num++;
			}else{
				star_num = 3;
			}
			if(!freshman){
				//save
				if (l.best_time == 0||l.best_time > last_time) {
					l.best_time = Mathf.FloorToInt(last_time);
				}
				if (l.star < star_num) {
					// Only the gain is added to the total; for example, a stored 1 and a new 3 add
					// 2.
					environment.Star+= star_num - l.star;
					l.star = star_num;
				}
				if (l.complete == 0) {
					l.complete = 1;
					Singleton<FlurryLogger>.Instance.Level_Complete_First(environment.nLevel);
					// One bit per level, with Lv 1 as bit 0. 1023 has bits 0 to 9 set, so the
					// achievement fires once levels 1 to 10 are all complete.
					scene.complete |=  (1<<(environment.Lv -1));
					if (scene.complete == 1023) {
						Privedex.Constant.MyAchievement.GetInstance().Complete(5+scene.num);
					}
					environment.Level_record = environment.nLevel;
				}

				scene.save ();
				l.save();

				environment.unlock ();
			}else{
				environment.NoviceguidanceFinish();
			}

			// Low mode shows an ad and loads the next level straight away, without the win screen.
			if (low) {
				testAndroid.showAds();
				next ();
			} else {
				ui.Win();
			}
		}

    }

}
