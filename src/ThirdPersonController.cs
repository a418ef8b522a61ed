/*
 * Drives a side-scrolling player character whose forward direction is world -x. Each frame, Update
 * reads analog and button input, then runs a chain of early-return states in order: replay, not
 * started, failed, win, fallen, not controllable, hanging (isDrop), restarting. Only after those
 * does it apply walking, gravity and jumps through move() and choose an animation. LateUpdate
 * carries the character with conveyor, moving and sliding platforms, and while control is off it
 * copies the pose of leap's hierarchy onto this one. move() shifts this transform and
 * leap.transform by the same offset so the two stay aligned. Bounces on ElasticBall surfaces are
 * counted in tan, and too many of them, or landing while bouncing, hand control over through
 * trigger().
 */
using UnityEngine;
using System;
using System.Collections;
using Privedex.Constant;

// This is the class you need to control for the third person controller
public class ThirdPersonController : MonoBehaviour
{
    public bool win;
    public AnimationClip idleAnimation;
    public AnimationClip walkAnimation;
    public AnimationClip runAnimation;
    public AnimationClip jumpPoseAnimation;
    public AnimationClip jumpLandedPoseAnimation;
    public AnimationClip jumpStandPoseAnimation;
    public AnimationClip runJumpPoseAnimation;
    public AnimationClip runJumpLandedPoseAnimation;
    public AnimationClip runJumpStandPoseAnimation;
    private AudioManager audio;
    public AnimationClip crouchAnimation;
    public AnimationClip crouchedAnimation;
    public AnimationClip crouchedMovingAnimation;
    public AnimationClip ariseAnimation;
    public AnimationClip ariseAnimation2;
    public AnimationClip backAnimation;
    public AnimationClip runStopAnimation;

    public AnimationClip grovelAnimation;
    public SmoothFollow ccc;
    public AnimationClip grovelAriseAnimation;
    public Transform head;
    public Transform body;
    private float walkMaxAnimationSpeed = 0.75f;
    private float trotMaxAnimationSpeed = 1.00f;
    private float runMaxAnimationSpeed = 1.00f;
    private float jumpAnimationSpeed = 0.2f;
    private float runJumpAnimationSpeed = 1f;

    private Animation _animation;
    public GameObject platform;
    public Vector3 platformSpeed;
    public bool isDrop;
    public PlatForm lastplatform;
    enum CharacterState
    {
        Idle = 0, Walking = 1, Trotting = 2, Running = 3, Jumping = 4, Crouching = 5, Backing = 6
    }

    public Transform checkpoint;
    public GameController gamecontroller;

    public Transform player;
    public bool whosyourdaddy;
    private CharacterState _characterState;

    /// <summary>
    /// When true the character may slide; slidingRotation is the matching tilt in degrees.
    /// </summary>
    public bool canSliding;//可滑铲
    public float slidingRotation = 70.0f;

    public float walkbackSpeed = 2.0f;
    public float walkSpeed = 2.0f;
    public float trotSpeed = 2.0f;
    public float runSpeed = 4.0f;

    private float inAirControlAcceleration = 2.0f;

    public float jumpHeight = 2.0f;

    public float sensitivity = 0.3f;


    public float gravity = 20.0f;

    private float speedSmoothing = 100.0f;
    private float rotateSpeed = 500.0f;
    private float trotAfterSeconds = 3.0f;
    private bool canJump = true;
    private float jumpRepeatTime = 0.05f;
    private float jumpTimeout = 0.15f;
    private float groundedTimeout = 0.25f;

    // The camera doesnt start following the target immidiately but waits for a split second to avoid too much waving around.
    private float lockCameraTimer = 0.0f;

    // The current move direction in x-z
    private Vector3 moveDirection = Vector3.zero;
    // The current vertical speed
    private float verticalSpeed = 0.0f;
    // The current x-z move speed
    public float moveSpeed = 0.0f;

    // The last collision flags returned from controller.Move
    private CollisionFlags collisionFlags;
    /// <summary>
    /// Starts at -10 so Time.time &lt; lastJumpButtonTime + jumpTimeout is false until jump is
    /// actually pressed, which means no buffered jump fires at startup.
    /// </summary>
    float lastJumpButtonTime = -10.0f;
    float lastJumpTime = -1.0f;

    // Are we jumping? (Initiated with jump button and not grounded yet)
    private bool jumping = false;
    private bool jumpingReachedApex = false;

    // Are we moving backwards (This locks the camera to not do a 180 degree spin)
    public bool movingBack = false;
    // Is the user pressing any keys?
    private bool isMoving = false;
    // When did the user start walking (Used for going into trot after a while)
    private float walkTimeStart = 0.0f;
    // the height we jumped from (Used to determine for how long to apply extra jump power after jumping.)
    private float lastJumpStartHeight = 0.0f;



    /// <summary>
    /// Added to moveSpeed along moveDirection. In the air it carries steering or braking; on the
    /// ground it is reset to zero.
    /// </summary>
    public float inAirVelocity = 0.0f;
    private float lastGroundedTime = 0.0f;

    public bool isRestart;
    public bool isCrouching;

    public bool isControllable = true;

    public CarController2 leap;
    public Transform startPosition;
    public FingerListenner f;
    private bool inputjump = false;
    public float animation_time;
    private float run_time;
    public bool start = false;
    /// <summary>
    /// Set to Time.time on every frame spent in the Jumping state. ApplyJumping blocks a new jump
    /// for 0.1 s after it, and the idle branch uses it to show a landing pose for 0.5 s.
    /// </summary>
    public float jump_time = 0f;
    /// <summary>
    /// 0 after a standing jump and 1 after a jump made while moving forward. It picks which
    /// stand-up pose plays after landing.
    /// </summary>
    private int jump_status = 0;
    /// <summary>
    /// Normal of the ground last accepted by IsGrounded. An x component of magnitude 0.7 or more (a
    /// slope of about 44° or steeper) ends control through trigger().
    /// </summary>
    private Vector3 platform_normal = Vector3.zero;
    public bool grounded;
    private float jump_cost_time = 0f;
    private bool crouchButtonDown;
    public float offset = 0;
    /// <summary>
    /// Movement axis: positive input v moves along -x. The y component is zeroed and the vector
    /// renormalized each frame before use.
    /// </summary>
    private Vector3 forward = new Vector3(-1f, 0f, 0f);
    /// <summary>
    /// Seconds each bounce adds to count. During that time the character tilts 30° about x at
    /// 30/0.2 = 150° per second.
    /// </summary>
    private float tan_time = 0.2f;
    public CameraPoint cp;
    public TrailRenderer trail;
    /// <summary>
    /// Euler angles the character tilts toward while bouncing. Vector3.zero means no tilt is
    /// pending.
    /// </summary>
    public Vector3 target_transform = Vector3.zero;
    public bool failed;
    /// <summary>
    /// Time of the last arise in the restart sequence. Int32.MaxValue marks "control lost, waiting
    /// for a key press", and both sides convert to the same float, so the equality tests work.
    /// </summary>
    public float restart_time = 0f;
    private float crouch_time = 0f;
    private float y;
    /// <summary>
    /// Default facing (yaw -90). It is restored after restarts, revives and bounces.
    /// </summary>
    private Vector3 fow = new Vector3(0, -90, 0);
    /// <summary>
    /// Running totals of this frame's move() offsets, reset at the top of Update. pppx caps the
    /// total horizontal shift in one frame.
    /// </summary>
    private float pppx = 0, pppy;
    public bool splash;
    /// <summary>
    /// Seconds of tilting still owed from bounces. Each bounce adds tan_time and Update counts it
    /// down.
    /// </summary>
    private float count;
    private bool fly;
    private float splash_time = 0;
    /// <summary>
    /// Number of consecutive bounces. It is non-zero only while bouncing, and several state changes
    /// reset it to 0.
    /// </summary>
    public int tan = 0;
    private float ttt;
    private float yyy;

    public void Awake()
    {
        // The GameController singleton must already exist, because its low flag and components are
        // read straight away.
        gamecontroller = GameController.instance;
        if (!gamecontroller.low)
        {
            // The trail is looked up and hidden only when low is false, so trail stays null in low
            // mode.
            trail = GetComponentInChildren<TrailRenderer>();
            trail.gameObject.active = false;
        }
        platform_normal = Vector3.zero;
        jump_status = 0;
        isDrop = false;
        start = false;
        win = false;
        animation_time = 0;
        run_time = 0;
        jump_time = 0;
        isRestart = false;
        isCrouching = false;
        moveDirection = transform.TransformDirection(Vector3.forward);isControllable = true;
         

        _animation = GetComponent<Animation>();
        // Time to rise to the apex from v0 = sqrt(2gh): t = sqrt(2h/g). With jumpHeight 2 and
        // gravity 20 that is sqrt(0.2) ≈ 0.447 s.
        jump_cost_time = Mathf.Sqrt(2f * jumpHeight / gravity);
        // Scales the jump clips so each plays exactly once during the rise. For example, a 1 s
        // clip gets speed 1/0.447 ≈ 2.24.
        jumpAnimationSpeed = jumpPoseAnimation.length / jump_cost_time;
        runJumpAnimationSpeed = runJumpPoseAnimation.length / jump_cost_time;
        f = gamecontroller.GetComponent<FingerListenner>();
	    if(!_animation)
	    {
		    Debug.Log("The character you would like to control doesn't have animations. Moving her might look weird.");
	    }
	    // Each missing required clip sets _animation to null, and the animation block in Update is
	    // skipped when _animation is null. The crouch, back and landed checks reuse the run
	    // message text.
	    if(!idleAnimation) {
		    _animation = null;
		    Debug.Log("No idle animation found. Turning off animations.");
	    }
	    if(!walkAnimation) {
            _animation = null;
		    Debug.Log("No walk animation found. Turning off animations.");
	    }
	    if(!runAnimation) {
            _animation = null;
		    Debug.Log("No run animation found. Turning off animations.");
	    }
        if (!crouchAnimation)
        {
            _animation = null;
            Debug.Log("No run animation found. Turning off animations.");
        }
	    if(!jumpPoseAnimation && canJump) {
            _animation = null;
		    Debug.Log("No jump animation found and the character has canJump enabled. Turning off animations.");
	    }
        if (!backAnimation)
        {
            _animation = null;
            Debug.Log("No run animation found. Turning off animations.");
        }
        if (!jumpLandedPoseAnimation)
        {
            _animation = null;
            Debug.Log("No run animation found. Turning off animations.");
        }
        inputjump = false;
        // Registers this object and every descendant with the replay recorder, if
        // gamecontroller.replay is set.
        addRelplay(transform);
    }

    /// <summary>
    /// Marks the run as failed and puts the character back at the start. Update then shows the
    /// failed or win pose every frame until restart().
    /// </summary>
    public void fail()
    {
        failed = true;
        transform.position = startPosition.position;
    }
    /// <summary>
    /// Returns every flag, timer and bounce value to its start-of-level state. It shows all
    /// renderers again, plays idle and realigns leap with this transform. It relies on
    /// startPosition, leap and _animation being assigned.
    /// </summary>
    public void restart()
    {
        whosyourdaddy = false;
        failed = false;
        moveSpeed = 0f;
        isDrop = false;
        start = false;
        ttt = 0f;
        win = false;
        animation_time = 0;
        isRestart = false;
        isCrouching = false;
        isControllable = true;
        restart_time = 0f;
        transform.position = startPosition.position;
        transform.eulerAngles = fow;
        EnAble(true, transform);
        _animation.Stop();
        _animation.Play(idleAnimation.name);
        isRestart = false;
        leap.copy(leap.transform, transform);
        leap.clean(leap.transform);
        leap.time = float.MaxValue;
        leap.pitfall = null;
        leap.collision = 0;
        platform = null;
        lastplatform = null;
        tan = 0;
        count = 0f;
    }

    /// <summary>
    /// Turns input f.v into moveDirection, moveSpeed, inAirVelocity and _characterState. Ground
    /// rules apply only while grounded and not rising; otherwise the speed held at takeoff is kept
    /// and input only steers or brakes.
    /// </summary>
    void UpdateSmoothedMovementDirection()
    {
        forward.y = 0;
        forward = forward.normalized;
        float v;
        if (!gamecontroller.player_die)
        {
            v = f.v;
        }
        else
        {
            v = 0;
        }
        // Input below -0.2 counts as moving backward (+x). The dead zone for isMoving is only 0.1,
        // so v = -0.15 moves without counting as backing.
        if (v < -0.2f)
        {
            movingBack = true;
        }
        else
        {
            movingBack = false;
        }

        // wasMoving is kept so the air branch below can freeze isMoving at its takeoff value.
        bool wasMoving = isMoving;
        isMoving = Mathf.Abs(v) > 0.1f;

        Vector3 targetDirection = v * forward;

        // Grounded controls
        if (grounded && verticalSpeed <= 0f)
        {
            // Crouching pins the character in place and returns before the state and speed are
            // chosen below.
            if (isCrouching)
            {
                moveSpeed = 0;
                _characterState = CharacterState.Crouching;
                inAirVelocity = 0f;
                return;
            }
            lockCameraTimer += Time.deltaTime;
            if (isMoving != wasMoving)
                lockCameraTimer = 0.0f;
            if (targetDirection != Vector3.zero)
                moveDirection = targetDirection.normalized;
            // Lerp clamps t to 1, so at 60 fps t = 100 × 0.0167 ≈ 1.67 and moveSpeed reaches its
            // target speed in a single frame.
            float curSmooth = speedSmoothing * Time.deltaTime;
            // Input magnitude is capped at 1. For v = 1.5 the running branch then gives 1 ×
            // runSpeed = 4.
            float targetSpeed = Mathf.Min(targetDirection.magnitude, 1.0f);
            _characterState = CharacterState.Idle;
            if (isMoving)
            {

                if (movingBack)
                {
                    targetSpeed *= walkbackSpeed;
                    _characterState = CharacterState.Backing;
                }
                else if (v > 1)
                {
                    targetSpeed *= runSpeed;
                    _characterState = CharacterState.Running;
                }
                else if (Time.time - trotAfterSeconds > walkTimeStart)
                {
                    targetSpeed *= trotSpeed;
                    _characterState = CharacterState.Trotting;
                }
                else
                {
                    targetSpeed *= walkSpeed;
                    _characterState = CharacterState.Walking;
                }

                moveSpeed = Mathf.Lerp(moveSpeed, targetSpeed, curSmooth);

                // Reset the time we started walking once we've got trotting speed
                if (moveSpeed < walkSpeed * 0.3f)
                    walkTimeStart = Time.time;
            }
            else
            {
                moveSpeed = 0;
            }
            inAirVelocity = 0f;
        }
        else
        {
            // In air controls
            // Lock camera for short period when transitioning moving & standing still
            if (jumping)
                lockCameraTimer = 0.0f;
            // In the air, isMoving keeps its takeoff value, so releasing or pressing input
            // mid-jump does not switch between the two air rules.
            isMoving = wasMoving;
            if (isMoving)
            {
                // Input opposite to the current direction brakes. With moveSpeed 4 and sensitivity
                // 0.3, inAirVelocity is -1.2 and the effective speed drops to 2.8.
                if (targetDirection.x * moveDirection.x < 0)
                {
                    inAirVelocity = moveSpeed * -sensitivity;
                }
                else
                {
                    // Input with the current direction adds only 10% of moveSpeed.
                    inAirVelocity = moveSpeed * 0.1f;
                }
            }
            else
            {
                // A jump started from standing still gets steering from live input at a fixed
                // extra speed of 1. With v = 0 the direction normalizes to zero and there is no
                // drift.
                moveDirection = targetDirection.normalized;
                inAirVelocity = 1f;
            }
        }
    }

    /// <summary>
    /// Starts a jump when the character can jump and jump was pressed within jumpTimeout (0.15 s).
    /// This buffers a press made just before landing. It is blocked for 0.1 s after the last
    /// Jumping frame and while crouching.
    /// </summary>
    void ApplyJumping()
    {
        if (jump_time + 0.1f > Time.time || isCrouching)
            return;
        // Prevent jumping too fast after each other
        if (CanJump() && canJump && Time.time < lastJumpButtonTime + jumpTimeout)
        {
            // When jumping off a movedimian platform whose wt has reached 2, that platform's speed
            // is kept in platformSpeed for the jump.
            if (platform != null && platform.GetComponent<movedimian>() != null &&platform.GetComponent<movedimian>().wt >= 2f)
            {
                platformSpeed = platform.GetComponent<movedimian>().speed;
            }
            // Jump

            audio.Jump();
            // With the defaults this is sqrt(2 × 2 × 20) ≈ 8.94 units per second upward.
            verticalSpeed = CalculateJumpVerticalSpeed(jumpHeight);
            // SendMessage reaches DidJump on this component, which sets the jumping flags and
            // clears lastJumpButtonTime, so the same press cannot start a second jump.
            SendMessage("DidJump", SendMessageOptions.DontRequireReceiver);
            _animation.Stop();
        }

    }

    /// <summary>
    /// Integrates vertical speed. Update calls it before ApplyJumping, so a jump's launch speed is
    /// first reduced by gravity on the next frame.
    /// </summary>
    void ApplyGravity()
    {
        if (isControllable)	// don't move player at all if not controllable.
        {
            // Apply gravity
            if (jumping && !jumpingReachedApex && verticalSpeed <= 0.0f)
            {
                jumpingReachedApex = true;
                SendMessage("DidJumpReachApex", SendMessageOptions.DontRequireReceiver);
            }
            // Landing clears downward speed and ends the jump. Gravity then keeps acting only
            // while airborne or rising.
            if (grounded && verticalSpeed < 0f)
            {
                verticalSpeed = 0f;
                jumping = false;
            }
            if (!grounded || verticalSpeed > 0f)
                verticalSpeed -= gravity * Time.deltaTime;
        }
    }

    /// <summary>
    /// Derived from v² = 2gh.
    /// </summary>
    float CalculateJumpVerticalSpeed(float targetJumpHeight)
    {
        // From the jump height and gravity we deduce the upwards speed 
        // for the character to reach at the apex.
        return Mathf.Sqrt(2 * targetJumpHeight * gravity);
    }

    void DidJump()
    {
        jumping = true;
        jumpingReachedApex = false;
        lastJumpTime = Time.time;
        lastJumpStartHeight = transform.position.y;
        lastJumpButtonTime = -10;

        _characterState = CharacterState.Jumping;
    }
    /// <summary>
    /// Recursively shows or hides every renderer in the hierarchy under a.
    /// </summary>
    public void EnAble(bool t, Transform a)
    {
        if (a.renderer != null)
        {
            a.renderer.enabled = t;

        }
        if (a.childCount != 0)
        {
            for (int i = 0; i < a.childCount; i++)
            {
                EnAble(t, a.GetChild(i));
            }
        }
    }

    /// <summary>
    /// Recursively copies world position and rotation from b onto a, pairing children by index.
    /// Extra children on either side are left untouched.
    /// </summary>
    void copy(Transform a, Transform b)
    {
        a.position = b.position;
        a.eulerAngles = b.eulerAngles;
        int n = Mathf.Min(a.childCount, b.childCount);
        if (a.childCount != 0)
        {
            for (int i = 0; i < n; i++)
            {
                copy(a.GetChild(i), b.GetChild(i));
            }
        }
    }
    /// <summary>
    /// Adds a and all its descendants, depth first, to the replay list when one exists.
    /// </summary>
    void addRelplay(Transform a)
    {
        if (gamecontroller.replay)
        {
            gamecontroller.replay.add(a.gameObject);
        }
        if (a.childCount != 0)
        {
            for (int i = 0; i < a.childCount; i++)
            {
                addRelplay(a.GetChild(i));
            }
        }
    }

    /// <summary>
    /// Ends player control. In low mode it kills the player outright. Otherwise, unless
    /// whosyourdaddy is set, it silences footsteps, turns off LegAnimator and clears
    /// isControllable. From then on Update freezes movement and LateUpdate makes this hierarchy
    /// follow leap's.
    /// </summary>
    public void trigger()
    {
        tan = 0;
        if (gamecontroller.low)
        {
            gamecontroller.playerDie();
            return;
        }
        if (whosyourdaddy)
            return;
        audio.Step(false);
        audio.Run(false);
        if (!gamecontroller.low)
        {
            GetComponent<LegAnimator>().enabled = false;
        }
        isControllable = false;
        isDrop = false;
    }


    /// <summary>
    /// Keeps the grovel (hanging) clip fading in and cancels the jump. Update calls it every frame
    /// while hanging and no key has been pressed.
    /// </summary>
    public void Drop()
    {
        jumping = false;
        _animation.CrossFade(grovelAnimation.name);
    }

    /// <summary>
    /// Respawns at the current checkpoint, 0.5 above it, resets state as restart() does, and asks
    /// gamecontroller to reset.
    /// </summary>
    public void Relive()
    {
        whosyourdaddy = false;
        crouch_time = 0f;
        restart_time = 0f;
        transform.position = checkpoint.position + Vector3.up * 0.5f;
        // Steps cp back along its last links until it is no longer behind the respawn point in x,
        // because the level runs toward -x.
        while (cp.last && cp.transform.position.x < transform.position.x)
        {
            cp = cp.last;
        }
        isControllable = true;
        isDrop = false;
        moveSpeed = 0;
        EnAble(true, transform);
        _animation.Stop();
        _animation.Play(idleAnimation.name);
        isRestart = false;
        leap.copy(leap.transform, transform);
        leap.clean(leap.transform);
        leap.pitfall = null;
        leap.time = float.MaxValue;
        leap.collision = 0;
        target_transform = Vector3.zero;
        platform = null;
        gamecontroller.Reset();
        tan = 0;
        count = 0;
        lastplatform = null;
        transform.eulerAngles = fow;
        RaycastHit hit;
        // Casts down from 1 above, up to 10 units, on the "ground" layer. Moving down by the gap
        // places the feet exactly on the hit point.
        if (Physics.Raycast(transform.position + Vector3.up, Vector3.down, out hit, 10f, 1 << LayerMask.NameToLayer("ground")))
        {
            yyy = transform.position.y - hit.point.y;
            move(Vector3.down * yyy);
        }

        if (!_animation.IsPlaying(idleAnimation.name))
        {
            _animation.Play(idleAnimation.name);
        }
    }

    /// <summary>
    /// After one second, crossfades into the "win_01" clip.
    /// </summary>
    IEnumerator DelayGoto()
    {
        yield return new WaitForSeconds(1f);
        _animation.CrossFade("win_01");
    }

    /// <summary>
    /// Enables play. The audio reference is fetched only here, so any path that calls audio before
    /// gameStart depends on it already being set.
    /// </summary>
    public void gameStart()
    {
        whosyourdaddy = false;
        target_transform = Vector3.zero;
        audio = AudioManager.Instance;
        failed = false;
        start = true;
        gameObject.transform.eulerAngles = fow;
    }

    /// <summary>
    /// In low mode no effect is spawned. Otherwise the splash prefab is placed at a fixed water
    /// height of -3.5 under the character.
    /// </summary>
    void Splash()
    {
        if (!gamecontroller.low)
        {
            GameObject o = gamecontroller.InitResources("Effects/Splash");
            o.transform.position = new Vector3(transform.position.x, -3.5f, transform.position.z);
        }
    }


    void Update()
    {
        pppx = 0;
        pppy = 0;
        RaycastHit hit, hit2, hit3, hit4;
        bool canTan;
        // The first frame below y = -4 plays the splash or impact once. splash_time then counts
        // how long the character has been down there, for the death check further on.
        if (transform.position.y < -4 && !gamecontroller.isReplay)
        {
            if (!splash)
            {
                splash = true;
                gamecontroller.ui.si();
                // Falls in front of z = -7.5 splash and play the splash sound; falls farther back
                // only play the impact sound.
                if (transform.position.z >-7.5f)
                {
                    Splash();
                    audio.Splash();
                }
                else
                {
                    audio.Impact();
                }
                splash_time = 0;
            }
            splash_time += Time.deltaTime;
        }
        else
        {
            splash = false;
        }
        if (gamecontroller && gamecontroller.isReplay)
        {
            animation.Stop();
            return;
        }
        // A jump tap from the touch input is consumed once here and stamped as the button time, so
        // ApplyJumping buffers it like a key press.
        if (f.inputjump)
        {
            f.inputjump = false;
            lastJumpButtonTime = Time.time;
            inputjump = true;
        }
        // Before gameStart the character is held at the start position, 0.1 above the ground,
        // playing the welcome clip.
        if (!start)
        {
            transform.position = startPosition.position;
            transform.eulerAngles = new Vector3(0, 0, 0);
            if (Physics.Raycast(transform.position + Vector3.up, Vector3.down, out hit, 10f, 1 << LayerMask.NameToLayer("ground")))
            {
                // new y = y - (y - hit - 0.1) = hit + 0.1, which leaves the feet 0.1 above the
                // ground.
                yyy = transform.position.y - hit.point.y - 0.1f;
                move(Vector3.down * yyy);
            }
            if (!_animation.IsPlaying("welcome"))
            {
                _animation.Play("welcome");
            }
            return;

        }
        if (failed)
        {
            if (Physics.Raycast(transform.position + Vector3.up, Vector3.down, out hit, 10f, 1 << LayerMask.NameToLayer("ground")))
            {
                yyy = transform.position.y - hit.point.y - 0.1f;
                move(Vector3.down * yyy);
            }
            if (gamecontroller.isEndless && gamecontroller.endless_manager.win)
            {
                _animation.Play("win");
            }
            else
            {
                _animation.Play("failed");
            }
            transform.eulerAngles = new Vector3(0, 0, 0);
            return;
        }
        if (win)
        {
            if (Physics.Raycast(transform.position + Vector3.up, Vector3.down, out hit2, 10f, 1 << LayerMask.NameToLayer("ground")))
            {
                yyy = transform.position.y - hit2.point.y - 0.1f;
                move(Vector3.down * yyy);
            }
            // Character 4 plays idle for one second, then crossfades into "win". The fly flag
            // makes the next frame crossfade into "win_01" once. When neither clip is playing, the
            // cycle starts again.
            if (MyEnvironment.GetInstance().Character == 4)
            {
                ttt += Time.deltaTime;
                if (ttt < 1f)
                {
                    _animation.Play("idle");
                }
                else if (!_animation.IsPlaying("win") && !_animation.IsPlaying("win_01"))
                {
                    _animation.CrossFade("win");
                    fly = true;
                }
                else
                {
                    if (fly)
                    {
                        _animation.CrossFade("win_01");
                        fly = false;
                    }
                }
            }
            else
            {
                if (!_animation.IsPlaying("win"))
                {
                    _animation.Play("win");
                }
            }
            transform.eulerAngles = new Vector3(0, -30, 0);
            return;
        }
        if (gamecontroller.life < 1)
            return;
        if (Input.GetButtonDown("Crouch"))
        {
            crouchButtonDown = true;
        }
        if (Input.GetButtonUp("Crouch"))
        {
            crouchButtonDown = false;
            isCrouching = false;
        }
        // The Next button jumps straight to the following checkpoint.
        if (Input.GetButtonDown("Next"))
        {
            next();
        }
        if (Input.GetButtonDown("Jump"))
        {
            lastJumpButtonTime = Time.time;
        }


        // Below y = -6 control stops. Death is reported once the splash has lasted over a second
        // and only if the player is not already dead.
        if (transform.position.y < -6 && startPosition != null)
        {
            if (splash_time > 1 && !gamecontroller.player_die)
            {
                gamecontroller.playerDie();
            }
            return;
        }
        // While control is lost, speeds and jump state are cleared every frame and restart_time is
        // set to the waiting sentinel. The ground below is still recorded as platform and
        // lastplatform for the later restart.
        if (!isControllable)
        {
            isCrouching = false;
            moveSpeed = 0f;
            moveDirection = Vector3.zero;
            verticalSpeed = 0;
            lastJumpButtonTime = 0;
            jumping = false;
            animation.Stop();
            if (Physics.Raycast(transform.position + Vector3.up, Vector3.down, out hit4, 10f, 1 << LayerMask.NameToLayer("ground")))
            {
                platform = hit4.collider.gameObject;
                if (platform.GetComponent<PlatForm>() != null)
                {
                    lastplatform = platform.GetComponent<PlatForm>();
                }
                else if (platform.transform.parent.GetComponent<PlatForm>() != null)
                {
                    lastplatform = platform.transform.parent.GetComponent<PlatForm>();
                }
            }
            _characterState = CharacterState.Idle;
            restart_time = Int32.MaxValue;
            inAirVelocity = 0f;
            return;
        }
        // Hanging on a ledge: the first key press starts the climb-up clip, and 0.5 s later the
        // character is placed on the platform's top edge. Until a key is pressed, the hang clip
        // keeps playing.
        if (isDrop)
        {
            if (animation_time != 0 && (Time.time - animation_time) > 0.5)
            {
                isDrop = false;
                // Puts the character 0.1 inside the platform's +x edge and 0.1 above its top,
                // using the collider's world bounds.
                transform.position = platform.collider.bounds.center + new Vector3(platform.collider.bounds.extents.x - 0.1f, platform.collider.bounds.extents.y + 0.1f, 0);
                _animation.Play(idleAnimation.name);
                animation_time = 0;
                return;
            }
            else if (Input.anyKeyDown && animation_time == 0)
            {
                animation_time = Time.time;
                _animation.CrossFade(grovelAriseAnimation.name);
                lastplatform = platform.transform.parent.GetComponentInChildren<PlatForm>();
                grovelAriseAnimation.wrapMode = WrapMode.Loop;
            }
            if (animation_time == 0 && !Input.anyKeyDown)
            {
                Drop();
            }
            return;
        }
        // Getting up after control was lost. While restart_time holds the sentinel, this hierarchy
        // copies leap's pose. A key press with ground below plays an arise clip and snaps to that
        // ground. After 0.3 s normal control resumes.
        if (isRestart)
        {
            tan = 0;
            count = 0f;
            target_transform = Vector3.zero;
            if (transform.position.y < -2f)
            {
                trigger();
                return;
            }
            canTan = false;
            // The second ray starts above the body at the start plane's z, which catches ground
            // when the root has drifted away from the body.
            if (Physics.Raycast(transform.position + Vector3.up, Vector3.down, out hit, 10f, 1 << LayerMask.NameToLayer("ground")) || Physics.Raycast(new Vector3(body.position.x, body.position.y + 1f, startPosition.position.z), Vector3.down, out hit, 10f, 1 << LayerMask.NameToLayer("ground")))
            {
                platform = hit.collider.gameObject;
                if (platform.GetComponent<PlatForm>() != null)
                {
                    lastplatform = platform.GetComponent<PlatForm>();
                }
                else if (platform.transform.parent.GetComponent<PlatForm>() != null)
                {
                    lastplatform = platform.transform.parent.GetComponent<PlatForm>();
                }
                canTan = true;
            }
            if (Input.anyKeyDown && restart_time == Int32.MaxValue)
            {
                if (canTan)
                {
                    // The arise clip is chosen by which side of the body the head lies on.
                    if (head.position.x < body.position.x)
                    {
                        _animation[ariseAnimation.name].speed = 2f;
                        _animation.Play(ariseAnimation.name);
                        _animation[ariseAnimation.name].wrapMode = WrapMode.Loop;
                    }
                    else
                    {
                        _animation[ariseAnimation2.name].speed = 2f;
                        _animation[ariseAnimation2.name].wrapMode = WrapMode.Loop;
                        _animation.Play(ariseAnimation2.name);
                    }
                    y = hit.point.y + 0.1f;
                    transform.position = new Vector3(hit.point.x, y, startPosition.position.z);
                    transform.eulerAngles = fow;
                    restart_time = Time.time;
                }
            }
            if (restart_time == Int32.MaxValue)
            {
                copy(transform, leap.transform);
                _animation.Stop();
            }
            else
            {
                // Ground vanishing during the 0.3 s arise counts as another loss of control.
                if (!canTan)
                {
                    trigger();
                    return;
                }
                y = hit.point.y + 0.1f;
                transform.position = new Vector3(transform.position.x, y, startPosition.position.z);
                if (Time.time - restart_time > 0.3)
                {
                    transform.eulerAngles = fow;
                    isRestart = false;
                }
            }
            return;
        }
        // Landing on a surface steeper than about 44° while platform is set ends control. The
        // normal is cleared first so this fires only once.
        if (!gamecontroller.low)
        {
            if (platform_normal.x >= 0.7 || platform_normal.x <= -0.7)
            {
                if (platform != null)
                {
                    platform_normal = Vector3.zero;
                    trigger();
                    return;
                }
            }
        }
        // Keeps the character on the start position's z plane.
        if (startPosition.position.z != transform.position.z)
        {
            transform.position = new Vector3(transform.position.x, transform.position.y, startPosition.position.z);
        }
        if (isCrouching && !f.inputcrouch)
        {
            isCrouching = false;
        }
        // Holding crouch on the ground plays the crouch-down clip. After 0.2 s it switches to a
        // looping crouched pose, using the moving variant when lastplatform is moving, which
        // requires lastplatform to be set.
        if (f.inputcrouch)
        {
            if (isCrouching && Time.time - crouch_time > 0.2)
            {
                if (lastplatform.isMoving)
                {
                    if (!_animation.IsPlaying(crouchedMovingAnimation.name))
                    {
                        _animation[crouchedMovingAnimation.name].wrapMode = WrapMode.PingPong;
                        _animation.CrossFade(crouchedMovingAnimation.name);
                        _animation[crouchedMovingAnimation.name].speed = 0.5f;
                    }
                }
                else
                {
                    if (!_animation.IsPlaying(crouchedAnimation.name))
                    {
                        _animation[crouchedAnimation.name].wrapMode = WrapMode.PingPong;
                        _animation.CrossFade(crouchedAnimation.name);
                    }
                }
            }
            else
            {
                if (!_animation.IsPlaying(crouchAnimation.name) && grounded)
                {
                    isCrouching = true;
                    _animation[crouchAnimation.name].wrapMode = WrapMode.Loop;
                    _animation.Play(crouchAnimation.name);
                    crouch_time = Time.time;
                }
            }

        }

        // We copy the actual velocity into a temporary variable that we can manipulate.
        Vector3 velocity = Vector3.zero;
        // Update velocity based on input
        if (isControllable)
        {
            // Order matters: direction and speed first, then gravity, then a possible jump launch.
            // All of them read grounded from the previous frame's IsGrounded.
            UpdateSmoothedMovementDirection();

            // Apply gravity
            // Apply jumping logic
            ApplyGravity();
            ApplyJumping();
            if (_characterState == CharacterState.Backing && grounded)
            {
                audio.Step(true);
            }
            else
            {
                audio.Step(false);
            }
            if (_characterState == CharacterState.Running && grounded)
            {
                audio.Run(true);
            }
            else
            {
                audio.Run(false);
            }
            // Calculate actual motion
            velocity = moveDirection * (moveSpeed + inAirVelocity);
            // While bouncing, the character tilts 30° per bounce about x toward target_transform.
            // Once count runs out it snaps to the target.
            if (!gamecontroller.low && tan != 0)
            {
                if (count > 0)
                {
                    if (target_transform != fow)
                    {
                        if (target_transform.x < 0)
                        {
                            transform.eulerAngles -= new Vector3(30f / tan_time * Time.deltaTime, 0, 0);
                        }
                        else
                        {
                            transform.eulerAngles += new Vector3(30f / tan_time * Time.deltaTime, 0, 0);
                        }
                    }
                    count -= Time.deltaTime;
                }
                else
                {
                    transform.eulerAngles = target_transform;
                }
                
            }
            velocity *= Time.deltaTime;
            // The character never moves further in +x than the start position.
            if (transform.position.x >= startPosition.position.x && velocity.x > 0)
            {
                velocity.x = 0;
            }
            if (velocity != Vector3.zero)
            {
                move(velocity);
            }
            // Vertical motion is done separately. If this frame's fall would pass the ground, it
            // moves only the remaining gap. For example, verticalSpeed -10 at dt 0.02 is a 0.2
            // drop, but a 0.15 gap moves 0.15 and lands exactly.
            if (Physics.Raycast(transform.position + Vector3.up, Vector3.down, out hit3, 10f, 1 << LayerMask.NameToLayer("ground")))
            {
                yyy = transform.position.y - hit3.point.y;
                if (verticalSpeed < 0 && yyy < -verticalSpeed * Time.deltaTime)
                {
                    move(Vector3.down * yyy);
                }
                else
                {
                    move(new Vector3(0, verticalSpeed * Time.deltaTime, 0));
                }

            }
            else
            {
                move(new Vector3(0, verticalSpeed * Time.deltaTime, 0));
            }
            // IsGrounded may also snap the feet, change platform and lastplatform, and start a
            // bounce.
            grounded = IsGrounded();
            // Landing on an object named "tan" ends control. platform must be non-null whenever
            // grounded is true here.
            if (grounded && platform.name.Equals("tan"))
            {
                trigger();
            }

        }


        // Animation priority: bounce or deep fall, then falling past the next platform's drop
        // point, then the jump poses, then the stop and landing poses, idle, and finally the
        // locomotion clips.
        if (_animation && !isCrouching && !isDrop)
        {
            if (tan != 0 || (transform.position.y < -7 && !grounded))
            {
                if (!animation.IsPlaying("drop1"))
                {
                    _animation.Stop();
                    _animation.Play("drop1");
                }
            }
            else if(!Physics.Raycast(transform.position + Vector3.up, Vector3.down, 10f, 1 << LayerMask.NameToLayer("ground")) && velocity.x < 0 && lastplatform != null && lastplatform.next != null && lastplatform.next.dropPoint != null && verticalSpeed < 0 && transform.position.y <= lastplatform.next.dropPoint.position.y)
            {
                if (!animation.IsPlaying("drop"))
                {
                    _animation.Stop();
                    _animation.Play("drop");
                }
            }
            else if (_characterState == CharacterState.Jumping)
            {
                jump_time = Time.time;
                if (!gamecontroller.low)
                {
                    GetComponent<LegAnimator>().enabled = false;
                }
                if (!jumpingReachedApex)
                {
                    // moveDirection.x >= 0 means standing still or drifting backward, so this uses
                    // the standing jump clips. Forward motion (x < 0) uses the running clips.
                    if (moveDirection.x >= 0 || moveSpeed == 0)
                    {
                        jump_status = 0;
                        _animation[jumpPoseAnimation.name].speed = jumpAnimationSpeed;
                        _animation[jumpPoseAnimation.name].wrapMode = WrapMode.Loop;
                        _animation.CrossFade(jumpPoseAnimation.name);
                    }
                    else
                    {
                        jump_status = 1;
                        _animation[runJumpPoseAnimation.name].speed = runJumpAnimationSpeed;
                        _animation[runJumpPoseAnimation.name].wrapMode = WrapMode.Loop;
                        _animation.CrossFade(runJumpPoseAnimation.name);
                    }
                }
                else
                {
                    if (moveSpeed <= 0)
                    {
                        _animation[jumpLandedPoseAnimation.name].speed = jumpAnimationSpeed;
                        _animation[jumpLandedPoseAnimation.name].wrapMode = WrapMode.Loop;
                        _animation.CrossFade(jumpLandedPoseAnimation.name);
                    }
                    else
                    {
                        _animation[runJumpLandedPoseAnimation.name].speed = runJumpAnimationSpeed;
                        _animation[runJumpLandedPoseAnimation.name].wrapMode = WrapMode.Loop;
                        _animation.CrossFade(runJumpLandedPoseAnimation.name);
                    }
                }
            }
            else if (!isMoving)
            {
                // Within 0.5 s of the last running frame, a run-stop clip plays before idle.
                if ((Time.time - run_time) < 0.5)
                {
                    if (!_animation.IsPlaying(runStopAnimation.name))
                    {
                        _animation.CrossFade(runStopAnimation.name);
                        _animation[runStopAnimation.name].wrapMode = WrapMode.Loop;
                    }
                }
                else if ((Time.time - jump_time) < 0.5)
                {
                    if (jump_status == 1)
                    {
                        if (!_animation.IsPlaying(runJumpStandPoseAnimation.name))
                        {
                            _animation.CrossFade(runJumpStandPoseAnimation.name);
                            _animation[runJumpStandPoseAnimation.name].wrapMode = WrapMode.Loop;
                        }
                    }
                    else
                    {
                        if (!_animation.IsPlaying(jumpStandPoseAnimation.name))
                        {
                            _animation.CrossFade(jumpStandPoseAnimation.name);
                            _animation[jumpStandPoseAnimation.name].wrapMode = WrapMode.Loop;
                        }
                    }
                }
                else
                {
                    if (!gamecontroller.low)
                    {
                        // LegAnimator runs only while standing on solid, non-moving ground at
                        // least 1 s after the last arise. Platforms with movedimian or Slide
                        // children keep it off.
                        if (!grounded || (Time.time-restart_time<1) || (lastplatform != null && (lastplatform.GetComponentInChildren<movedimian>() != null || lastplatform.GetComponentInChildren<Slide>() != null)))
                        {
                            GetComponent<LegAnimator>().enabled = false;
                        }
                        else
                        {
                            GetComponent<LegAnimator>().enabled = true;
                        }
                    }
                    _animation.CrossFade(idleAnimation.name);
                }
            }
            else
            {
                if (!gamecontroller.low)
                {
                    GetComponent<LegAnimator>().enabled = false;
                }
                if (_characterState == CharacterState.Running)
                {
                    run_time = Time.time;
                    if (!_animation.IsPlaying(runAnimation.name))
                    {
                        _animation.CrossFade(runAnimation.name);
                    }
                }
                else if (_characterState == CharacterState.Trotting)
                {
                    _animation.CrossFade(walkAnimation.name);
                }
                else if (_characterState == CharacterState.Walking)
                {
                    _animation.CrossFade(walkAnimation.name);
                }
                else if (_characterState == CharacterState.Backing)
                {
                    _animation.CrossFade(backAnimation.name);
                }
            }
            
        }
        if (isDrop)
        {
            Drop();
            return;
        }
    }

    /// <summary>
    /// Moves checkpoint one step along the CheckPoint.next chain and teleports this character and
    /// leap there. At the last checkpoint nothing moves.
    /// </summary>
    public void next()
    {
        restart_time = 0f;
        if (checkpoint && checkpoint.GetComponent<CheckPoint>().next != null)
        {
            checkpoint = checkpoint.GetComponent<CheckPoint>().next;
            transform.position = checkpoint.position;
            leap.transform.position = checkpoint.position;
        }
    }
    /// <summary>
    /// Runs after Update has moved the character: it places a hanging character, adds platform
    /// carry and, while control is off, makes this hierarchy follow leap.
    /// </summary>
    void LateUpdate()
    {
        if (gamecontroller && gamecontroller.isReplay)
        {
            animation.Stop();
            return;
        }
        if (isDrop && isControllable)
        {
            // Hang point: 0.13 past the platform's +x edge and 0.9 below its top. Each frame the
            // character descends at most gravity·dt (0.4 at 50 fps), never lower than the hang
            // point.
            Vector3 re = platform.collider.bounds.center + new Vector3(platform.collider.bounds.extents.x + 0.13f, platform.collider.bounds.extents.y - 0.9f, 0);
            if (re.y != transform.position.y)
            {
                transform.position = new Vector3(re.x, Mathf.Max(re.y, transform.position.y - gravity * Time.deltaTime), startPosition.position.z);
            }
            else
            {
                transform.position = re;
            }
            return;
        }
        if (platform != null && lastplatform != null)
        {
            RaycastHit hit;
            // On the ground, the carry speed comes from a ConveyerBelt on the platform, or from a
            // movedimian once its wt reaches wait_time, otherwise zero. A jump keeps the speed it
            // had at takeoff.
            if (!IsJumping())
            {
                if (platform.GetComponent<ConveyerBelt>() != null)
                {
                    platformSpeed = platform.GetComponent<ConveyerBelt>().speed;
                }
                else if (lastplatform.GetComponent<movedimian>() != null && lastplatform.GetComponent<movedimian>().wt >= lastplatform.GetComponent<movedimian>().wait_time)
                {
                    platformSpeed = lastplatform.GetComponent<movedimian>().speed;
                }
                else
                {
                    platformSpeed = Vector3.zero;
                }
            }
            else if (verticalSpeed <= 0)
            {
                // Once falling, the horizontal carry is dropped if the ground below is no longer
                // the take-off platform.
                if (Physics.Raycast(new Vector3(transform.position.x, transform.position.y + 1, startPosition.position.z), Vector3.down, out hit, 100f, 1 << LayerMask.NameToLayer("ground")))
                {
                    if (hit.collider.gameObject != platform)
                    {
                        platformSpeed.x = 0;
                    }
                }
                else
                {
                    platformSpeed.x = 0;
                }
            }
            // Vertical carry is ignored during normal control, where the ground snap in IsGrounded
            // handles height instead.
            if (isControllable && !isRestart)
            {
                platformSpeed.y = 0;
            }
            if (platformSpeed != Vector3.zero)
            {
                move(platformSpeed * Time.deltaTime);
            }
            // On a Slide platform the character and leap are shifted by the gap between the
            // platform's transform and the Slide's position.
            if (platform && platform.GetComponent<Slide>() != null && grounded)
            {
                Vector3 v = platform.GetComponent<Slide>().position;
                transform.position = transform.position + platform.transform.position - v;
                leap.transform.position = leap.transform.position + platform.transform.position - v;
            }
        }
        inputjump = false;
        if (!isControllable)
        {
            copy(transform, leap.transform);
        }
    }

    /// <summary>
    /// The single place where the character is moved: every offset is applied to both this
    /// transform and leap.transform.
    /// </summary>
    public void move(Vector3 speed)
    {
        if (speed.sqrMagnitude == 0)
        {
            return;
        }
        pppx += speed.x;
        // Limits the summed horizontal movement in one frame to 6 units. For example, pppx 5 plus
        // speed.x 2 gives 7, so speed.x becomes 2 - (7 - 6) = 1. pppx keeps the unclamped total.
        if (Mathf.Abs(pppx) > 6)
        {
            int t = 1;
            if (speed.x < 0)
            {
                t = -1;
            }
            speed.x = speed.x - t * (Mathf.Abs(pppx) - 6);
        }
        pppy += speed.y;
        leap.transform.position += speed;
        transform.position += speed;
    }
    /// <summary>
    /// Bounce handler, called from IsGrounded on a hard landing on an ElasticBall. It acts only
    /// when falling faster than 3 units per second.
    /// </summary>
    public void OnControllerColliderHit(Collider hit)
    {
        if (-verticalSpeed > 3)
        {
            hit.gameObject.GetComponent<ElasticBall>().trigger(verticalSpeed);
            // Up to three bounces are allowed. A hard landing after that ends the bounce: in low
            // mode it straightens the character, otherwise it loses control and lifts 0.8.
            if (tan >2)
            {
                if (gamecontroller.low)
                {
                    tan = 0;
                    transform.eulerAngles = fow;
                }
                else
                {
                    trigger();
                    move(Vector3.up * 0.8f);
                }
            }
            else
            {
                _animation.Play("drop1");
                audio.Tan();
                count += tan_time;
                tan++;
                float v = f.v;
                // The rebound keeps 95% of the speed, so -8 becomes +7.6, and each bounce also
                // keeps 90% of horizontal speed.
                verticalSpeed *= -0.95f;
                Vector3 targetDirection = v * forward;
                if (targetDirection != Vector3.zero)
                    moveDirection = targetDirection.normalized;
                // The target tilt grows by 30° per bounce while already tilted (the second bounce
                // gives (60, -90, 0)). A first bounce while moving forward tilts to 30°, and any
                // other case aims upright.
                if (target_transform.x > 0 && tan > 1)
                {
                    target_transform = new Vector3(tan * 30, -90, 0);
                }
                else if (target_transform.x < 0 && tan > 1)
                {
                    target_transform = fow;
                }
                else if (moveSpeed != 0)
                {
                    if (moveDirection.x > 0 && tan == 1)
                    {
                        target_transform = fow;
                    }
                    else if (moveDirection.x < 0 && tan == 1)
                    {
                        target_transform = new Vector3(tan * 30, -90, 0);
                    }
                }
                else
                {
                    target_transform = fow;
                }
                moveSpeed *= 0.9f;
            }
            return;
        }
    }
    private float GetSpeed()
    {
        return moveSpeed;
    }

    public bool IsJumping()
    {
        return jumping;
    }

    /// <summary>
    /// On Slide platforms jumping needs real ground within 0.3 below the feet. Everywhere else the
    /// last grounded result decides.
    /// </summary>
    public bool CanJump()
    {
        if (platform == null || platform.GetComponent<Slide>() == null)
            return grounded;
        if (Physics.Raycast(transform.position + Vector3.up * 0.1f, Vector3.down, 0.4f, 1 << LayerMask.NameToLayer("ground")))
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Decides whether the character stands on ground. It also snaps the feet to the surface,
    /// updates platform and lastplatform, and ends bouncing on contact. A hanging character always
    /// counts as grounded.
    /// </summary>
    public bool IsGrounded()
    {
        if (isDrop)
            return true;
        RaycastHit hit;
        if (!Physics.Raycast(transform.position + Vector3.up, Vector3.down, out hit, 10f, 1 << LayerMask.NameToLayer("ground")))
        {
            return false;
        }
        // Fast path: not jumping and over a child of the current non-free platform. It counts as
        // grounded whatever the gap within the 10-unit ray, and an upward-facing hit pulls the
        // feet to 0.01 above it.
        if (!jumping && lastplatform != null && hit.collider.gameObject.transform.parent == lastplatform.transform && !lastplatform.free)
        {
            if (hit.normal.y > 0)
            {
                if (Mathf.Abs(transform.position.y - (hit.point.y + 0.01f)) > 0.001f)
                {
                    Vector3 v = transform.position;
                    v.y = hit.point.y + 0.01f;
                    transform.position = v;
                }
                platform_normal = hit.normal;
                platform = hit.collider.gameObject;
                if (platform.transform.parent.GetComponent<PlatForm>() != null)
                {
                    lastplatform = platform.transform.parent.GetComponent<PlatForm>();
                }
            }
            // Touching ground while bouncing ends the bounce. Normally that loses control; in low
            // mode it straightens the character and starts the restart sequence.
            if (tan != 0)
            {
                if (!gamecontroller.low)
                {
                    trigger();
                }
                else
                {
                    tan = 0;
                    isRestart = true;
                    transform.eulerAngles = fow;
                }
            }
            return true;
        }
        if (verticalSpeed > 0)
            return false;
        // The general case needs ground within 0.1 below the feet (a 1.2 ray from 1.1 above) and
        // no upward speed.
        if (Physics.Raycast(transform.position + Vector3.up * 1.1f, Vector3.down, 1.2f, 1 << LayerMask.NameToLayer("ground")))
        {
            // Landing faster than 7 units per second on an ElasticBall bounces instead of landing,
            // so it reports not grounded.
            if (verticalSpeed < -7)
            {
                if (hit.collider.gameObject.GetComponent<ElasticBall>() != null)
                {
                    if (verticalSpeed > 0 || verticalSpeed < -7)
                    {
                        OnControllerColliderHit(hit.collider);
                        return false;
                    }
                }
            }
            if (hit.normal.y > 0)
            {
                transform.position = new Vector3(transform.position.x, hit.point.y + 0.01f, transform.position.z);
                platform_normal = hit.normal;
                platform = hit.collider.gameObject;
                if (platform.GetComponent<PlatForm>() != null)
                {
                    lastplatform = platform.GetComponent<PlatForm>();
                }
                else if (platform.transform.parent.GetComponent<PlatForm>() != null)
                {
                    lastplatform = platform.transform.parent.GetComponent<PlatForm>();
                }
            }
            if (tan != 0)
            {
                if (!gamecontroller.low)
                {
                    trigger();
                }
                else
                {
                    isRestart = true;
                    tan = 0;
                    transform.eulerAngles = fow;
                }
            }
            // The landing sound plays whenever this path accepts ground, including every frame
            // spent standing there.
            audio.Land();
            return true;

        }
        return false;
    }

    private Vector3 GetDirection()
    {
        return moveDirection;
    }

    public bool IsMovingBackwards()
    {
        return movingBack;
    }

    public float GetLockCameraTimer()
    {
        return lockCameraTimer;
    }

    /// <summary>
    /// Uses raw vertical and horizontal axes directly: their absolute sum must exceed 0.5.
    /// </summary>
    private bool IsMoving()
    {
        return (Mathf.Abs(Input.GetAxisRaw("Vertical")) + Mathf.Abs(Input.GetAxisRaw("Horizontal"))) > 0.5;
    }

    private bool HasJumpReachedApex()
    {
        return jumpingReachedApex;
    }

    /// <summary>
    /// Grounded-with-grace test: true for groundedTimeout (0.25 s) after lastGroundedTime.
    /// </summary>
    private bool IsGroundedWithTimeout()
    {
        return lastGroundedTime + groundedTimeout > Time.time;
    }

    /// <summary>
    /// Unity calls Reset when the component is added or reset in the editor, and this tags the
    /// object as "Player".
    /// </summary>
    void Reset()
    {
        gameObject.tag = "Player";
    }
}
