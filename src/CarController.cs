/*
 * Moves a walking character along x with the arrow keys. On trigger it swaps the character for an
 * instantiated "car2" copy, and the character then mirrors that copy's pose each frame. While
 * collision is nonzero the renderers stay hidden. Once collision clears, arise places the
 * character upright near collion_object, plays the rise animation and restores physics. restart
 * returns it to a fixed start point, and the static instance holds the last one awakened.
 */
using UnityEngine;

public class CarController : MonoBehaviour {
	public GameObject body;
	public static CarController instance;
	
	public float sensitivity = 20;
	
	private float p;
	
	public bool jump;
	private float time;
	public int collision;
	private float fromy;
	
	public GameObject rope;
	public bool withRope;
	
	private bool justRope;
	
	private float speed;
	private int move_status;
	
	private float arisetime;
	
	private bool squat;
	private bool squattype;
	private string last_animation_status;
	
	private float jump_speed;
	private bool isJumping;

	public bool arise;
	
	Vector3 body_position;
	
	private float jump_from_y;
	
	private GameObject leap;
	
	public GameObject collion_object;
	
	public GameObject left_foot;
	public GameObject right_foot;
	
	void ChangeAnimationStatus(string name)
	{
		animation.Play(name);
		last_animation_status = name;
	}
	
	void Awake() 
	{
		instance = this;
		jump = true;
		time = 0;
		collision=0;
		withRope=false;
		justRope=false;
		speed = 0f;
		move_status = 0;
		arisetime=0;
		squat=false;
		squattype=false;
		jump_speed=3;
		arise=false;
		isJumping=false;
	}
	
	/// <summary>
	/// Copies world position and local rotation through both hierarchies, matching children by
	/// index, so b needs at least as many children as a at each level.
	/// </summary>
	void copy(Transform a, Transform b){
		
		
		a.position=b.position;
		a.localRotation=b.localRotation;
		
		
		if(a.transform.childCount!=0){
			for(int i=0;i<a.transform.childCount;i++){
				copy(a.transform.GetChild(i),b.transform.GetChild(i));
			}
		}
	}
	
	public void restart(){
		
		body.transform.position=new Vector3(3,1.3f,0);
		ChangeAnimationStatus("movement_await");
	
		gameObject.transform.position=new Vector3(3,1.3f,0);
		gameObject.transform.localScale=new Vector3(1,1,1);
		gameObject.transform.eulerAngles=new Vector3(0,90,0);
		jump=true;
		arise=false;
		withRope=false;
		

		
		rigidbody.isKinematic=false;
		EnAble(true,this.transform);
		
		

		collision=0;
	}
	
	/// <summary>
	/// The nonzero collision guard makes repeat calls do nothing until restart sets it back to
	/// zero.
	/// </summary>
	public void trigger(){
		
		if(collision!=0)
			return;
		
		collision++;
		
		GameObject temp = Resources.Load("car2") as GameObject;
		
		// Posing the loaded prefab before Instantiate makes the new copy start in this character's
		// current pose.
		copy(temp.transform,gameObject.transform);
		
		temp.GetComponent<CarController2>().root=this.gameObject;
		
		leap = Instantiate(temp) as GameObject;
		
		EnAble(false,this.transform);
	}
	
	public void EnAble(bool t, Transform a){
		if(a.renderer!=null){
			a.renderer.enabled=t;
		}
		if(a.transform.childCount!=0){
			for(int i=0;i<a.childCount;i++){
				EnAble(t,a.GetChild(i));
			}
		}
	}
	
	void Update()
	{
		
		if (Input.GetKeyDown (KeyCode.LeftAlt)) {
			trigger ();
		}
		
		// Each arrow press and release shifts move_status by one, so holding both arrows leaves it
		// at zero.
		if(Input.GetKeyDown(KeyCode.LeftArrow)){
			move_status--;
		}
		if(Input.GetKeyUp(KeyCode.RightArrow)){
			move_status--;
		}
		if(Input.GetKeyUp(KeyCode.LeftArrow)){
			move_status++;
		}
		if(Input.GetKeyDown(KeyCode.RightArrow)){
			move_status++;
		}
		
		if (collision != 0) {
			animation.Stop();
			copy(transform,leap.transform);
			arise=true;
			return;
		} else if (arise) {
			if (gameObject.transform.position.y > 0f) {
				
				if(animation.IsPlaying("movement_arise")){
					// The rise lasts one second before physics is handed back.
					if(Time.time-arisetime>1.0f){
						arise=false;
						rigidbody.isKinematic=false;
					}
				}
				else{
					arisetime=Time.time;
					transform.eulerAngles=new Vector3(0,90,0);
					rigidbody.isKinematic=true;
					// Keeps the rise point within 0.5 of collion_object's edges, treating
					// localScale.x as its width: for x 10 and scale 4 the allowed range is 8.5 to
					// 11.5.
					if(body.transform.position.x<collion_object.transform.position.x - collion_object.transform.localScale.x/2f+0.5){
						transform.position = new Vector3(collion_object.transform.position.x - collion_object.transform.localScale.x/2f+0.5f, 0.65f, 0);
					}
					else if(body.transform.position.x>collion_object.transform.position.x + collion_object.transform.localScale.x/2f-0.5){
						transform.position = new Vector3(collion_object.transform.position.x + collion_object.transform.localScale.x/2f-0.5f, 0.65f, 0);
					}
					else{
						transform.position = new Vector3(body.transform.position.x, 0.65f, 0);
					}
					ChangeAnimationStatus("movement_arise");
				}
				
				return;
			}
		}
		
		// Falling below y 0 counts as a hit.
		if (body.transform.position.y < 0) {
			trigger();
		}
		
		move();
		
			if(isJumping){
				Jump();
			}

		if(withRope){
			gameObject.transform.position=rope.transform.position;
			ChangeAnimationStatus("movement_await");
			// Releasing the rope adds one to move_status, the same as a forward press.
			if (Input.GetKeyDown(KeyCode.LeftControl)){
				withRope=false;
				jump=false;
				rope.GetComponent<EndRope>().time=Time.time;
				rope.GetComponent<EndRope>().justrope=true;
				move_status++;
				justRope=true;
			}
		}
		
	}
	
	private void move()
	{
		if (squat && jump)
		{
			if(squattype){
				ChangeAnimationStatus("movement_squat_start");
				squattype=false;
			}
			return;
		}

		// Forward speed is 3 units per second and backward is -2, and the animation switches only
		// while jump is true and collision is zero.
		if (move_status > 0)
		{
			speed = 3f;
			
			if(last_animation_status!="movement_run" && jump){
				if(collision==0 ){
					animation.Stop();
					ChangeAnimationStatus("movement_run");
				}
			}
		}
		if (move_status < 0)
		{
			speed = -2f;
			
			if(last_animation_status!="movement_retreat" && jump){
				if(collision==0 ){
					animation.Stop();
					ChangeAnimationStatus("movement_retreat");
				}
			}
		}
		if (move_status == 0)
		{
			speed = 0f;
			
			if(last_animation_status!="movement_await" && jump){
				if(collision==0 ){
					animation.Stop();
					ChangeAnimationStatus("movement_await");
					gameObject.transform.position=new Vector3(gameObject.transform.position.x,gameObject.transform.position.y,0);
				}
			}
		}
		if(move_status!=0 && collision==0){
			gameObject.transform.position=new Vector3(gameObject.transform.position.x+speed*Time.deltaTime,gameObject.transform.position.y,
			                                gameObject.transform.position.z);
		}
	}
	
	public void Jump()
	{
		isJumping=false;
	}
	
	/// <summary>
	/// Returns true when every contact point lies within 0.1 in height of the first; an empty array
	/// throws on a[0].
	/// </summary>
	public bool Stand(ContactPoint[] a)
	{
		float y = a[0].point.y;
		for(int i = 1; i < a.Length; i++)
		{
			if (Mathf.Abs(a[i].point.y - y) > 0.1)
				return false;
		}
		return true;
	}
	
	void OnTriggerEnter (Collider c) {
		isJumping=false;
	}
}
