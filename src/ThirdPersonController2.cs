/*
 * Moves a CharacterController along a fixed world-x line from FingerListenner values and Jump or
 * Crouch input, and blends Animation clips over that motion. Update takes the first path that
 * applies: respawn after falling below y = -8, mirror leap's pose while uncontrolled, the arise
 * sequence while isRestart, crouching, or normal movement. Normal movement runs
 * UpdateSmoothedMovementDirection, ApplyGravity, ApplyJumping, one Move, animation weights and
 * landing, in that order. Jumps pass through SendMessage to DidJump. OnControllerColliderHit
 * records the surface stood on in platform, and LateUpdate adds that platform's speed as a second
 * Move.
 */
using UnityEngine;

[RequireComponent(typeof(CharacterController))]
public class ThirdPersonController2 : MonoBehaviour
{
	public AnimationClip idleAnimation;
	public AnimationClip walkAnimation;
	public AnimationClip runAnimation;
	public AnimationClip jumpPoseAnimation;
	public AnimationClip crouchAnimation;
	public AnimationClip ariseAnimation;
	public AnimationClip ariseAnimation2;
	public AnimationClip backAnimation;
	// The animation speed when walking
	public float walkMaxAnimationSpeed = 0.75f;
	// when trotting
	public float trotMaxAnimationSpeed = 1.0f;
	// when running
	public float runMaxAnimationSpeed = 1.0f;
	// when jumping
	public float jumpAnimationSpeed = 1.15f;
	public float landAnimationSpeed = 1.0f;

	private Animation _animation;

	//the platform
	public GameObject platform;
	/// <summary>
	/// Per-second offset that LateUpdate applies while on platform; it is copied from movedimian's
	/// speed and left unchanged while jumping, so a jump keeps the platform's motion captured at
	/// takeoff.
	/// </summary>
	public Vector3 platformSpeed;

	private enum CharacterState
	{
		Idle = 0,
		Walking = 1,
		Trotting = 2,
		Running = 3,
		Jumping = 4,
		Crouching = 5,
		Backing = 6
	}
	private CharacterState _characterState;
	
	/// <summary>
	/// Seconds spent grounded since isMoving last changed; it is reset to zero on that change and
	/// while jumping in the air.
	/// </summary>
	private float lockCameraTimer;
	// The current vertical speed
	private float verticalSpeed;
	// Used for continuously moving the character in world space
	private float moveSpeed;
	private float walkbackSpeed = 1.0f;
	// The speed when walking
	private float walkSpeed = 1.0f;
	private float trotSpeed = 2.0f;
	private float runSpeed = 3.0f;
	// The last collision flags returned from controller.Move
	private CollisionFlags collisionFlags; 
	// The current move direction in x-z
	private Vector3 moveDirection = Vector3.zero;
	private float inAirControlAcceleration = 3.0f;
	// How high do we jump
	private
	float jumpHeight = 3.0f;
		// The gravity for the character
	private
	float gravity = 20.0f;
		// How fast does the character change speeds?  Higher is faster.
	private
	float speedSmoothing = 10.0f;
	private
	float rotateSpeed = 500.0f;
	private
	float trotAfterSeconds = 3.0f;
		// Can the character jump?
	private
	bool canJump = true;
	private
	float jumpRepeatTime = 0.05f;
	private
	float jumpTimeout = 0.15f;
	private
	float groundedTimeout = 0.25f;
		// Last time the jump button was clicked down
    private float lastJumpButtonTime = -10.0f;
		// Last time we performed a jump
    private float lastJumpTime = -1.0f;
		// the height we jumped from
    private float lastJumpStartHeight = 0.0f;
    private float lastGroundedTime = 0.0f;
	private
    Vector3 inAirVelocity = Vector3.zero;
		// Determine if player is Jumping
    private bool jumping = false;
    private bool jumpingReachedApex = false;
		// is the player moving backwards?
	private bool movingBack = false;
		// is the player moving?
    private bool isMoving = false;
		// When did the player start walking
    private float walkTimeStart = 0.0f;
/// <summary>
/// Never set true in this class; while it is true and control is on, Update waits for a key press
/// to play the arise clip and skips all movement.
/// </summary>
public bool isRestart=false;
/// <summary>
/// Set false by trigger; Update then only mirrors leap's pose until a fall below y = -8 turns
/// control back on.
/// </summary>
public bool isControllable=true;
	private bool isCrouching=false;
	public GameObject leap;
	private CharacterController controller;
	public Transform startPosition;
	public Transform body;
public GameObject f;
	/// <summary>
	/// Captures the z plane, then sets up each clip's AnimationState: idle starts at full weight
	/// and the others at zero, idle, walk, run and back share layer 1, jump uses layer 3 and crouch
	/// layer 4, and Unity gives higher layers first claim on blend weight. A missing Animation or clip
	/// turns animations off and leaves the later clips' states unset.
	/// </summary>
	void Awake()
	{
		z=transform.position.z;
		controller=GetComponent<CharacterController>();
		isRestart=false;
		isCrouching=false;
    	moveDirection = transform.TransformDirection(Vector3.forward);
    	_animation = GetComponent<Animation>();
    	if(!_animation){
    		Debug.Log("The character you would like to control doesn't have animations. Moving her might look weird.");
    	}

    	if(!idleAnimation) {
			_animation = null;
    		Debug.Log("No idle animation found. Turning off animations.");
    	}
    	else if(_animation){
		
			_animation[idleAnimation.name].enabled=true;
			animation[idleAnimation.name].weight=1.0f;
			animation[idleAnimation.name].layer=1;
		}
    	if(!walkAnimation) {
			_animation = null;
    		Debug.Log("No walk animation found. Turning off animations.");
    	}
    	else if(_animation){
			_animation[walkAnimation.name].enabled=true;
			animation[walkAnimation.name].weight=0.0f;
			animation[walkAnimation.name].layer=1;
		}
    	if(!runAnimation) {
				_animation = null;
    		Debug.Log("No run animation found. Turning off animations.");
    	}
    	else if(_animation){
			_animation[runAnimation.name].enabled=true;
			animation[runAnimation.name].weight=0.0f;
			animation[runAnimation.name].layer=1;
		}
			if(!crouchAnimation) {
				_animation = null;
	    		Debug.Log("No run animation found. Turning off animations.");
	    	}
	    	else if(_animation){
				_animation[crouchAnimation.name].enabled=true;
				animation[crouchAnimation.name].weight=0.0f;
				animation[crouchAnimation.name].layer=4;
			}
    	if(!jumpPoseAnimation && canJump) {
			_animation = null;
    		Debug.Log("No jump animation found and the character has canJump enabled. Turning off animations.");
    	}
    	else if(_animation){
			_animation[jumpPoseAnimation.name].enabled=true;
			animation[jumpPoseAnimation.name].weight=0.0f;
			animation[jumpPoseAnimation.name].layer=3;
		}
			if(!backAnimation) {
				_animation = null;
	    		Debug.Log("No run animation found. Turning off animations.");
	    	}
	    	else if(_animation){
				_animation[backAnimation.name].enabled=true;
				animation[backAnimation.name].weight=0.0f;
				animation[backAnimation.name].layer=1;
			}
		inputjump=false;
	}
	
	/// <summary>
	/// Turns FingerListenner v and h into moveDirection and a smoothed moveSpeed along world x;
	/// only v sets direction, while h only counts toward isMoving. Example: v = 0.5 gives
	/// targetDirection (-0.5,0,0) and targetSpeed 0.5 × runSpeed = 1.5; with speedSmoothing 10 and
	/// a 0.02 s frame, the Lerp factor is 0.2, so moveSpeed goes from 0 to 0.3.
	/// </summary>
	void UpdateSmoothedMovementDirection()
	{
		Transform cameraTransform = transform;
		bool grounded = IsGrounded();
		Vector3 forward =new Vector3(-1,0,0);
		forward.y = 0;
		forward = forward.normalized;
    	Vector3 right = new Vector3(forward.z, 0, -forward.x);

		
		
    	float v = f.GetComponent<FingerListenner>().v;
    	float h = f.GetComponent<FingerListenner>().h;
			// A v below -0.2 counts as backing; a negative v also flips moveDirection to +x.
			if (v < -0.2f)
			movingBack = true;
				else
				movingBack = false;
		bool wasMoving = isMoving;
    	isMoving = Mathf.Abs(h) > 0.1f || Mathf.Abs(v) > 0.1f;
    	Vector3 targetDirection = v * forward;
    	if (grounded) {
    			
        	lockCameraTimer += Time.deltaTime;
        	if (isMoving != wasMoving)
            	lockCameraTimer = 0.0f;
           	// With zero input the last heading is kept, so the speed can ease down without turning
           	// the character.
           	if (targetDirection != Vector3.zero)
            	moveDirection = targetDirection.normalized;
				float curSmooth = speedSmoothing * Time.deltaTime;
				float targetSpeed = Mathf.Min(targetDirection.magnitude, 1.0f);
					
				// Reset on every grounded frame, so the state is Backing or Running only while
				// input continues.
				_characterState = CharacterState.Idle;
					
				if (isMoving) {
					if (movingBack)
					{
						targetSpeed *= walkbackSpeed;
						_characterState = CharacterState.Backing;
						}
					else
					{
						targetSpeed *= runSpeed;
						_characterState = CharacterState.Running;
					}
					
					moveSpeed = Mathf.Lerp(moveSpeed, targetSpeed, curSmooth);

					if (moveSpeed < walkSpeed * 0.3f)
						walkTimeStart = Time.time;
				} else {
					moveSpeed = Mathf.Lerp(moveSpeed, targetSpeed, curSmooth);
					if (moveSpeed < walkSpeed * 0.3f)
						walkTimeStart = Time.time;
				}
		} else {
				//air control
				if (jumping)
					lockCameraTimer = 0.0f;
				
				// In the air, input only adds acceleration of 3 units/s per second along x; Update
				// clears this velocity on landing.
				if (isMoving)
					inAirVelocity += targetDirection.normalized*Time.deltaTime * inAirControlAcceleration;
				
		}
	}
// This handles the jumping.
// On command it sets a timer that if cleared quickly enough (by being on the ground at the 
// end of the timer) causes a jump of the specified height,
// sending a "DidJump" message.
void ApplyJumping ()
{
	
		// Prevent jumping too fast after each other
		if (lastJumpTime + jumpRepeatTime > Time.time)
			return;
			
			// LegAnimator stays on only on a platform without movedimian; with a movedimian
			// platform or no platform at all it is turned off.
			if (IsGrounded()) {
		if(platform!=null&&platform.GetComponent<movedimian>()==null){
			if(!GetComponent<LegAnimator>().enabled){
				GetComponent<LegAnimator>().enabled=true;
			}
		}
		else GetComponent<LegAnimator>().enabled=false;
    	    // check for jump timeout
    	    if (canJump && Time.time < lastJumpButtonTime + jumpTimeout) {
				// A press counts if it came within jumpTimeout (0.15 s) before this grounded
				// check.
				if(_animation) _animation.Stop();
				// On a movedimian platform whose wait_time is at least 2, its speed is captured
				// here so LateUpdate carries it through the jump.
				if(platform!=null&&platform.GetComponent<movedimian>()!=null&&platform.GetComponent<movedimian>().wait_time>=2){
					platformSpeed=platform.GetComponent<movedimian>().speed;
				}
				
        	    // sqrt(2 × 3 × 20) ≈ 10.95 units/s upward; gravity of 20 brings that to zero after
        	    // about 0.55 s, at a height of 3.
        	    verticalSpeed = CalculateJumpVerticalSpeed (jumpHeight);
        	    // SendMessage reaches DidJump on this same component, which marks the jump and
        	    // moves lastJumpButtonTime back to -10 so one press fires only once.
        	    SendMessage("DidJump", SendMessageOptions.DontRequireReceiver);
			}
    	}
}
/// <summary>
/// Runs before ApplyJumping each frame: being grounded zeroes verticalSpeed first, so a jump speed
/// set afterwards survives into the same frame's Move.
/// </summary>
void ApplyGravity ()
{
	if(isControllable){
		bool jumpButton = Input.GetButton("Jump")|| inputjump;
    	// The apex is the first frame of a jump where verticalSpeed is no longer positive.
    	if (jumping&&!jumpingReachedApex&&verticalSpeed <= 0.0f) {
        	jumpingReachedApex = true;
        	SendMessage("DidJumpReachApex", SendMessageOptions.DontRequireReceiver);
    }
	if (IsGrounded())
			verticalSpeed = 0f;
			
	else
		
     		verticalSpeed -= gravity * Time.deltaTime;
	}
}
float CalculateJumpVerticalSpeed (float targetJumpHeight)
{
    // From the jump height and gravity we deduce the upwards speed 
    // for the character to reach at the apex.
    return Mathf.Sqrt(2 * targetJumpHeight * gravity);
}
// What happens when you jump.
void  DidJump ()
{	
    jumping = true;
    jumpingReachedApex = false;
    lastJumpTime = Time.time;
    lastJumpStartHeight = transform.position.y;
    lastJumpButtonTime = -10;
    _characterState = CharacterState.Jumping;
}
/// <summary>
/// Sets renderer visibility on a and on every descendant, depth-first.
/// </summary>
public void EnAble(bool t,Transform a){
	if(a.renderer!=null){
		a.renderer.enabled=t;
	}
	if(a.transform.childCount!=0){
		for(int i=0;i<a.childCount;i++){
			EnAble(t,a.GetChild(i));
		}
	}
}
/// <summary>
/// Copies world position and local rotation from b onto a, then recurses by child index, so both
/// hierarchies need the same child layout.
/// </summary>
void copy(Transform a,Transform b){
	a.position=b.position;
		a.localRotation=b.localRotation;
		if(a.transform.childCount!=0){
			for(int i=0;i<a.transform.childCount;i++){
				copy(a.transform.GetChild(i),b.transform.GetChild(i));
			}
		}
}
	/// <summary>
	/// Time the arise clip started; it holds int.MaxValue while uncontrolled, so the 0.5 s arise
	/// check cannot pass before a key press.
	/// </summary>
	float restart_time;
public void trigger(){
	isControllable=false;
}
	/// <summary>
	/// Plane depth captured in Awake; Update snaps position back to it, which keeps motion
	/// two-dimensional.
	/// </summary>
	float z;

	/// <summary>
	/// One-frame copy of FingerListenner's jump flag, set in Update and cleared in LateUpdate.
	/// </summary>
	bool inputjump;
	void Update() {
		// Falling below y = -8 respawns at startPosition facing -90 degrees, restores control and
		// visibility, calls CarController2 on leap and forgets the platform; the rest of the frame
		// is skipped.
		if(transform.position.y<-8){
			transform.position =startPosition.position;
isControllable=true;

		gameObject.transform.eulerAngles=new Vector3(0,-90,0);
			EnAble(true,transform);
			if(_animation) _animation.Stop();
			if(_animation) animation[idleAnimation.name].weight=1.0f;
			isRestart=false;
			leap.GetComponent<CarController2>().clean(leap.transform);
			leap.GetComponent<CarController2>().time=float.MaxValue;
			leap.GetComponent<CarController2>().collision=0;
			platform=null;
        	return;
		}
		// While uncontrolled, the body follows leap's pose each frame instead of moving by itself.
		if(!isControllable){
			isCrouching=false;
			if(animation) animation.Stop();
			copy(transform,leap.transform);
			restart_time=int.MaxValue;
        	return;
		}
		Vector3 localBody=transform.position;
		if(localBody.z!=z)
		{
			transform.position=new Vector3(transform.position.x,transform.position.y,z);
		}
		
		// Arise sequence: mirror leap until a key is pressed while no animation plays, lift the
		// body above platform, play arise at double speed, and hand back to LegAnimator after 0.5
		// s; platform must be set when the key is pressed.
		if(isRestart){
			if(!animation.isPlaying){
			copy(transform,leap.transform);}
			if(Input.anyKeyDown&&!_animation.isPlaying){
				Vector3 pos=transform.position;
				// The top is taken as position y plus localScale y, so a platform at y = 1 with
				// scale 0.5 puts the body at 1.55 or higher.
				if(pos.y<platform.transform.position.y+platform.transform.localScale.y+0.05f){
					transform.position=new Vector3(transform.position.x,platform.transform.position.y+platform.transform.localScale.y+0.05f,transform.position.z);
				}
			gameObject.transform.eulerAngles=new Vector3(0,-90,0);
		_animation[ariseAnimation.name].speed=2.0f;
				_animation.CrossFade(ariseAnimation.name);
				restart_time=Time.time;
			}
		
			if(Time.time-restart_time>0.5){
				GetComponent<LegAnimator>().enabled=true;
				isRestart=false;
			animation[idleAnimation.name].weight=1.0f;}
			return;
		}
		if(Input.GetButtonUp("Crouch")){
			GetComponent<LegAnimator>().enabled=true;
			
			isCrouching	=false;
		}
		
		// Crouching holds the last crouch frame through ClampForever and returns before movement,
		// so no gravity or jump applies until the button is released.
		if(Input.GetButtonDown("Crouch")||isCrouching){
			if(_animation&&!_animation.IsPlaying(crouchAnimation.name)){
				GetComponent<LegAnimator>().enabled=false;
				_animation[crouchAnimation.name].wrapMode=WrapMode.ClampForever;
				_animation.CrossFade(crouchAnimation.name);
				isCrouching	=true;
			}
    	    
			return;
		}
		
		if(Input.GetButtonDown("Jump")){
			lastJumpButtonTime=Time.time;
		}
		// The touch jump is consumed here so it counts once, and it is stamped like a button
		// press.
		if(f.GetComponent<FingerListenner>().inputjump)
		{
			f.GetComponent<FingerListenner>().inputjump=false;
			lastJumpButtonTime=Time.time;
			inputjump=true;
		}

		UpdateSmoothedMovementDirection();
		
		// Apply gravity
		ApplyGravity ();
		
		// Apply jumping logic
		ApplyJumping ();
		// Caps forward speed at 2 during a jump; a full run speed of 3 drops to 2.
		if(jumping&&moveSpeed>2){
			moveSpeed=2;
		}
		// Calculate actual motion
		Vector3 movement = moveDirection * moveSpeed + new Vector3 (0, verticalSpeed, 0) + inAirVelocity;
		movement *= Time.deltaTime;
		// Move the controller
		collisionFlags = controller.Move(movement);
		// ANIMATION sector
			if(_animation)
			{
					// The jump pose plays forward until the apex and backward after it, through a
					// negative speed, for the landing.
					if(_characterState == CharacterState.Jumping)
	{
				GetComponent<LegAnimator>().enabled=false;
            	if (!jumpingReachedApex) {
                	_animation[jumpPoseAnimation.name].speed = jumpAnimationSpeed;
					    	_animation[jumpPoseAnimation.name].weight = 1.0f;
            	} else {
                	_animation[jumpPoseAnimation.name].speed = -landAnimationSpeed;
                	_animation[jumpPoseAnimation.name].weight = 1.0f;
            	}
	}
			    else {
			        // Squared speed below 0.1, about 0.32 units/s, counts as standing and gives
			        // idle full weight.
			        if (controller.velocity.sqrMagnitude < 0.1f) {
						animation[idleAnimation.name].weight=1.0f;
						_animation[runAnimation.name].weight=0.0f;
						_animation[backAnimation.name].weight=0.0f;
			        }
					else
					{
				        if (_characterState == CharacterState.Running) {
				            // Clip speed follows the controller's actual speed, clamped to the
				            // range 0 to runMaxAnimationSpeed.
				            _animation[runAnimation.name].speed = Mathf.Clamp (controller.velocity.magnitude, 0.0f, runMaxAnimationSpeed);
							     _animation[runAnimation.name].weight = 1.0f;
				        }
						else if (_characterState == CharacterState.Trotting) {
				            _animation[walkAnimation.name].speed = Mathf.Clamp (controller.velocity.magnitude, 0.0f, trotMaxAnimationSpeed);
							_animation[walkAnimation.name].weight = 1.0f;
				        }
						else if (_characterState == CharacterState.Walking) {
				            _animation[walkAnimation.name].speed = Mathf.Clamp (controller.velocity.magnitude, 0.0f, walkMaxAnimationSpeed);
						_animation[walkAnimation.name].weight = 1.0f;
							
				        }
						else if (_characterState == CharacterState.Backing) {
							_animation[backAnimation.name].speed = Mathf.Clamp (controller.velocity.magnitude, 0.0f, walkMaxAnimationSpeed);
							_animation[backAnimation.name].weight = 1.0f;
							
								        }
					}
			    }
			}
			
				// Uses the flags from this frame's Move: landing clears in-air velocity, ends the
				// jump and sends DidLand.
				if (IsGrounded()) {
	        		lastGroundedTime = Time.time;
					 inAirVelocity = Vector3.zero;
		        	if (jumping) {
		            	jumping = false;
		            	SendMessage("DidLand", SendMessageOptions.DontRequireReceiver);
		        	}
					}
	}

/// <summary>
/// Adds platform motion as a second Move after Update; this Move's collision flags are not stored,
/// so IsGrounded still reflects the Move made in Update.
/// </summary>
void LateUpdate(){
	if(platform!=null&&isControllable&&(!_animation||_animation.isPlaying))
	{
		if(!IsJumping()){
				if(platform.GetComponent<movedimian>()!=null&&platform.GetComponent<movedimian>().wait_time>=2){
					platformSpeed=platform.GetComponent<movedimian>().speed;
				}
				else
				platformSpeed=Vector3.zero;
		}
		controller.Move(platformSpeed*Time.deltaTime);
	}
	inputjump =false;
}
/// <summary>
/// A hit counts as ground when normal.y is at least |x| + |z|: a flat top (0,1,0) passes, a wall
/// (1,0,0) fails and a 45° slope (0.707,0.707,0) just passes. While uncontrolled, any surface hit
/// is stored.
/// </summary>
void OnControllerColliderHit(ControllerColliderHit hit) {
	Vector3 a=hit.normal;
	if (a.y < (Mathf.Abs(hit.normal.x)+Mathf.Abs(hit.normal.z))&& isControllable)
				{
					// too steep to stand on
				}
				else			
				{
					platform=hit.gameObject;
				}
				
  }    

private float GetSpeed () {
	return moveSpeed;
}

public bool IsJumping () {
    return jumping;
}
/// <summary>
/// Reads the flags from the last Move in Update, so before this frame's Move it reflects the
/// previous frame.
/// </summary>
public bool IsGrounded () {
    return (collisionFlags & CollisionFlags.CollidedBelow) != 0;
}
Vector3 GetDirection (){
    return moveDirection;
}
public bool IsMovingBackwards () {
    return movingBack;
}
public float GetLockCameraTimer () {
    return lockCameraTimer;
}
/// <summary>
/// Reads the raw keyboard axes instead of FingerListenner and needs their absolute values to sum to
/// more than 0.5.
/// </summary>
bool IsMoving () {
	return Mathf.Abs (Input.GetAxisRaw ("Vertical")) + Mathf.Abs (Input.GetAxisRaw ("Horizontal")) > 0.5f;
}
bool HasJumpReachedApex () {
    return jumpingReachedApex;
}
/// <summary>
/// True for 0.25 s after the last grounded frame.
/// </summary>
bool IsGroundedWithTimeout()
{
    return lastGroundedTime + groundedTimeout > Time.time;
}
void Reset(){
	// when attached to the player, the controller isn't smart enough to set the
	// tag to Player properly
	gameObject.tag = "Player";
}
}
