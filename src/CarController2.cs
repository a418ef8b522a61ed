/*
 * Drives a ragdoll copy of the rider that follows an animated root while the player has control
 * and falls under physics after a hit. Awake walks the bone hierarchy, tags every collider bone
 * with BodyTrigger2 and caches key bones. LateUpdate then runs each frame. In low mode it only
 * mirrors the pose or ends the run. Otherwise gogogo either mirrors the pose and starts a fall on
 * a new hit, or plays landing, impact and expression effects and decides when to hand control
 * back. The collision counter and heavy flag are written from outside and carry the hit into these
 * steps.
 */
using UnityEngine;
using Privedex.Constant;

public class CarController2 : MonoBehaviour {
	
	public GameObject body;
	public int collision;
	public float time;
	public GameObject root;
    public Transform xiong;
    public Transform platform;
    public Transform hand;
    public GameController game;
    public GameObject pitfall;
    private float count;
	public bool first = true;
	public bool zhuang = true;
    public GameObject hurt_effect;
    public GameObject landed_effect;
    public bool landed;
    
    public ThirdPersonController car;
	
	public bool heavy ;

    private Privedex.Constant.MyAchievement achievement = Privedex.Constant.MyAchievement.GetInstance();
    
    /// <summary>
    /// Depth-first walk: each bone with a collider gets one BodyTrigger2 pointing back here, and
    /// the bones named Bip001, Bip001 L Hand and Bip001 Spine1 are cached as body, hand and xiong;
    /// bones without colliders are passed over but their children are still searched.
    /// </summary>
    void find(Transform t) {
        
        if (t.collider != null) {
            if (t.GetComponent<BodyTrigger2>() == null) {
                t.gameObject.AddComponent<BodyTrigger2>();
            }
            t.GetComponent<BodyTrigger2>().car = this;
            if (t.name.Equals("Bip001")) {
                body = t.gameObject;
            }
            if (t.name.Equals("Bip001 L Hand")) {
                hand = t;
            }
            if (t.name.Equals("Bip001 Spine1")) {
                xiong = t;
            }
        }
        for (int i=0; i<t.GetChildCount(); i++) {
            find(t.GetChild(i));
        }
    }

	void Awake(){
        find(transform);
        game = GameController.instance; 
		// The joint and both effects are set up only outside low mode, so hurt and the LateUpdate
		// branch check game.low before touching them.
		if(game!=null && !game.low)
			GetComponent<FixedJoint>().connectedBody = body.rigidbody;
		
		landed = false;
        pitfall = null;
        collision = 0;
        time = 0;
        first = true;
		zhuang = false;
		if(game!=null && !game.low){
		hurt_effect = game.InitResources("Effects/HurtEffect");
        landed_effect = game.InitResources("Effects/LandedEffect");
		
        landed_effect.SetActiveRecursively(false);
        hurt_effect.SetActiveRecursively(false);
		}
        car = root.GetComponent<ThirdPersonController>();
	}
	// Use this for initialization
    void Start()
    {
        audio = Jalrinor.Cs.SingletonScript<AudioManager>.Instance;
    }
    AudioManager audio;

    public void hurt(Vector3 a)
    {
		if(game.low)return;
        hurt_effect.transform.position = a;
        hurt_effect.SetActiveRecursively(true);
    }
    


    /// <summary>
    /// Recursively gives a and its descendants b's world pose, pairing children by index, so b
    /// needs at least as many children as a at every level.
    /// </summary>
    public void copy(Transform a, Transform b) 
    {
        a.position = b.position;
        a.rotation = b.rotation;
        if (a.childCount != 0)
        {
            for (int i = 0; i < a.childCount; i++)
            {
                copy(a.GetChild(i), b.GetChild(i));
            }
        }
    }

    /// <summary>
    /// Keeps only the vertical speed of a itself; its descendants go through clean and lose all
    /// motion.
    /// </summary>
    public void clean2(Transform a)
    {
        if (a.gameObject.rigidbody != null)
        {
            a.gameObject.rigidbody.velocity = new Vector3(0, a.gameObject.rigidbody.velocity.y, 0);
            a.gameObject.rigidbody.angularVelocity = new Vector3(0, 0, 0);
        }
        if (a.childCount != 0)
        {
            for (int i = 0; i < a.childCount; i++)
            {
                clean(a.GetChild(i));
            }
        }
    }

    public void clean(Transform a)
    {
        if (a.gameObject.rigidbody != null)
        {
            a.gameObject.rigidbody.velocity = new Vector3(0, 0, 0);
            a.gameObject.rigidbody.angularVelocity = new Vector3(0, 0, 0);
        }
        if (a.transform.childCount != 0)
        {
            for (int i = 0; i < a.transform.childCount; i++)
            {
                clean(a.transform.GetChild(i));
            }
        }
    }
    /// <summary>
    /// Counts as still when there is no rigidbody or the squared speed is at most 0.2, about 0.45
    /// units per second.
    /// </summary>
    bool isStatic(Transform a)
    {
        if (a.rigidbody != null)
        {
            if (a.rigidbody.velocity.sqrMagnitude > 0.2)
            {
                return false;
            }
        }
        return true;
    }
	
	public void LateUpdate(){		
		// In low mode any nonzero collision ends the run, and the ragdoll is pinned to the
		// animated pose with zero velocity every frame.
		if(game==null ||  game.low){
			if(collision!=0)
				game.playerDie();
			copy(transform,root.transform);
	        clean(transform);
			return ;
		}
		else
			gogogo();
	}

    public void gogogo()
    {



        // time holds the last moment the player had control, so the checks below measure how long
        // the fall has lasted.
        if (car.isControllable)
        {
            time = Time.time;
        }
        // Ragdoll phase: control is lost, or a restart is under way and the root animation has
        // finished; replays skip it.
        if ((!car.isControllable || (car.isRestart && !root.animation.isPlaying)) && !game.isReplay)
        {
                // Layer 16 is what counts as ground here and in the recovery raycasts; landed
                // limits the landing effect and sound to once per fall.
                if (!landed && Physics.Raycast(xiong.position, Vector3.down, 0.3f, 1 << 16))
                {
                    landed = true;
                    landed_effect.transform.position = xiong.position;
                    landed_effect.SetActiveRecursively(true);
                    audio.Fall();
                }

                if (collision != 0 && count == 0)
                {
					if(heavy)
					{
						audio.Impact();
					}
					else
					{
						audio.Punch();
					}
                }
                
                // 显示表情
                if (collision != 0)
                {
                    if (game.isReplay && game.replay.ispause)
                        return;
                    // count runs from 0 to 1.5 s and wraps, so an expression appears at once and
                    // then about every 1.5 s while collision stays nonzero.
                    if (count == 0)
                    {
                        game.showExpression();
                    }
                    count += Time.deltaTime;
                    if (count > 1.5f)
                    {
                        count = 0;
                    }
                }
                
                // 从失败中恢复
                if (collision == 0 && !car.isControllable)
                {
                    // Recovery needs the ragdoll at rest plus either a restart or more than 0.1 s
                    // out of control, or else more than 2 s out of control whatever its speed;
                    // e.g. a body still tumbling at 2.1 s passes.
                    if ((isStatic(transform) && (car.isRestart || Time.time - time > 0.1)) || Time.time - time > 2f)
                    {
                        Vector3 a = transform.position;
                        // Probes 100 units down from one unit above the ragdoll, at the start
                        // position's z; the root's x is tried first, then the body bone's x.
                        bool onGround = Physics.Raycast(new Vector3(a.x, transform.position.y + 1, car.startPosition.position.z), Vector3.down, 100, 1 << 16);
                        if (!onGround)
                        {
                            Vector3 b = body.transform.position;
                            onGround = Physics.Raycast(new Vector3(b.x, transform.position.y + 1, car.startPosition.position.z), Vector3.down, 100, 1 << 16);
                        }
                        if (onGround)
                        {
                            car.isControllable = true;
                            car.isRestart = true;
                            pitfall = null;
                        }
                    }
                }
                else
                {
                    // While a collision is pending, a body straddling the pitfall edge is lifted
                    // one unit per frame until it clears.
                    if (isStuck())
                    {
                       transform.position += Vector3.up;
                    }
                }
                
                
                
                // More than five seconds without control forces Relive even if recovery never
                // found ground.
                if(Time.time - time > 5)
                {
                    game.playerController.Relive();
                    return;
                }
                // Falling below y -12 clears collision so the recovery branch can run.
                if (body.transform.position.y < -12)
                {
                    collision = 0;
                }
        }
        else
        {
            // Controlled phase: per-fall state is reset; a pending collision starts the fall
            // through car.trigger, plays a hit sound and counts a fall outside replays, otherwise
            // the ragdoll is snapped to the animated pose.
            zhuang = false;
		count = 0;
        landed = false;
            if (collision != 0)
            {
                car.trigger();

					if(heavy)
					{
						audio.Scream();
					}
					else
					{
						audio.Hit();
					}
				if(!game.isReplay)
				{
					achievement.Down_times +=1;
				}
            }
            else
            {
			heavy = false;
            pitfall = null;
            copy(transform,root.transform);
            clean(transform);
            }
        }
    }
    /// <summary>
    /// True when the ragdoll spans the top face of the pitfall collider: at least one trigger bone
    /// at or above center.y + extents.y and at least one below it; false when there is no pitfall.
    /// </summary>
    bool isStuck()
    {
        bool front = false;
        bool back = false;
        BodyTrigger2[] trigger = GetComponentsInChildren<BodyTrigger2>();
        if (pitfall == null)
        {
            return false;
        }
        for (int i = 0; i < trigger.Length; i++)
        {
            Vector3 pos = trigger[i].transform.position;
            if (pos.y >= pitfall.collider.bounds.center.y + pitfall.collider.bounds.extents.y)
            {
                front = true;
            }
            else
            {
                back = true;
            }
        }
        return front && back;
    }

    public void move(Vector3 speed)
    {
        transform.position += speed;
    }
}
