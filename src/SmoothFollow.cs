/*
 * Places the camera on the player in each LateUpdate and skips replays. When game.low is false it
 * holds fixed win or fail shots. With a current CameraPoint, the look-at height is interpolated
 * between that point and its neighbor on the car's side, and the camera offset eases toward that
 * point's distance. Without one, the camera trails the target at fixed x and z offsets while its
 * height eases. reset snaps straight to the point-based pose.
 */
using UnityEngine;

[AddComponentMenu("Camera-Control/Smooth Follow")]
public class SmoothFollow : MonoBehaviour {
	
	private bool begin=false;
	
	public Transform target;
	public Vector3 distance = new Vector3(1.0f, 3, 7);
	public Vector3 targetDistance;
	
	float currentHeight;
	float currentX;
	float currentZ;
	float currentRotationAngle;
	
	float wantedHeight;
	float wantedX;
	float wantedZ;
	
	private float heightDamping = 10.0f;
	private float rotationDamping = 3.0f;
	
	public ThirdPersonController car;

	public float kDelta=0.17f;
	
	public GameController game;
	
	int count=0;
	
	Vector3 revolve=Vector3.zero;
	
	Vector3 win=new Vector3(-1.2f,1.2f,2.92f);
	Vector3 fail=new Vector3(0.5f,1.25f,3f);
	
	Vector3 winR=new Vector3(0,180,0);
	Vector3 failR=new Vector3(0,210,0);
	
	public void Start() {
		transform.parent = null;
		game=GameController.instance;
		
		if(game.replay!=null){
			game.replay.add(this.gameObject);
		}
		
		game.camera=this;
		car=game.playerController;
		this.target=car.body;
		count=0;
		if (target == null) {
			target=game.playerController.transform;
		}
	}
	public void LateUpdate() {
		
		if(game){
			if(game.isReplay){
				return;
			}
		}
		
		if(!game.low){
			if(car.failed){
				transform.position=car.transform.position+fail;
				transform.eulerAngles=failR;
				return;
			}
			else if(car.win){
				transform.position=car.transform.position+win;
				transform.eulerAngles=winR;
				return;
			}
		}
		
		if(car.splash){
			return;
		}
		
		
		if(car.cp!=null){
			float x=target.position.x;
			
			float y=target.position.y;
			// last lies at larger x and next at smaller x, so the neighbor used is always the one
			// on the car's side of cp.
			if(car.transform.position.x>=car.cp.transform.position.x){
				if(car.cp.last==null){
					y=car.cp.transform.position.y;
				}
				else{
					float q=car.cp.last.transform.position.x-car.cp.transform.position.x;
					
					float w=car.cp.last.transform.position.y-car.cp.transform.position.y;
					
					y=(x-car.cp.transform.position.x)/q*w+car.cp.transform.position.y;
					
					if(targetDistance!=car.cp.last.distance){
						count=0;
						targetDistance=car.cp.last.distance;
						// revolve is one twentieth of the gap, so a new distance is reached in
						// about 20 frames.
						revolve=(targetDistance-distance)/20f;
					}
				}
			}
			else{
				if(car.cp.next==null){
					y=car.cp.transform.position.y;
					
					if(targetDistance!=car.cp.distance){
						count=0;
						targetDistance=car.cp.distance;
						revolve=(targetDistance-distance)/20f;
					}
				}
				else{
					float q=car.cp.next.transform.position.x-car.cp.transform.position.x;
					
					float w=car.cp.next.transform.position.y-car.cp.transform.position.y;
					if(car.cp.transform.position.x!=x){
						// Example: cp at x 10, y 2 and next at x 0, y 4 give q -10 and w 2, so at
						// x 5 the height is (5-10)/-10*2+2 = 3.
						y=(x-car.cp.transform.position.x)/q*w+car.cp.transform.position.y;
					}
					
					if(targetDistance!=car.cp.distance){
						count=0;
						targetDistance=car.cp.distance;
						revolve=(targetDistance-distance)/20f;
					}
				}
			}
			
			// Easing stops once a step would no longer get closer. distance then snaps, and count
			// 1 blocks further steps until a new target resets count.
			if(count==0 && Vector3.Distance(distance+revolve,targetDistance)<Vector3.Distance(distance,targetDistance)){
				distance+=revolve;
			}
			else{
				distance=targetDistance;
				count=1;
			}
			
			currentHeight = this.transform.position.y;
			currentZ = this.transform.position.z;
			currentX = this.transform.position.x;
			
			wantedHeight = y + distance.y;
			wantedX = this.target.position.x + distance.x;
			wantedZ = this.target.position.z + distance.z;
			
			// A Lerp factor of 40 is clamped to 1, so the camera lands on the wanted position at
			// once.
			currentHeight = Mathf.Lerp(currentHeight, wantedHeight, 40);
			
			currentX = Mathf.Lerp(currentX, wantedX, 40);
			
			currentZ = Mathf.Lerp(currentZ, wantedZ, 40);
			
			transform.position = new Vector3(currentX, currentHeight, wantedZ);
			
			transform.LookAt(new Vector3(this.target.position.x,y,this.target.position.z));
			
			
			
			return; 
		}
		
		
		if(!target) return;
		
		float wantedRotationAngle = this.target.eulerAngles.y;
		wantedHeight = this.target.position.y + distance.y;
		
		currentRotationAngle = Mathf.LerpAngle (currentRotationAngle, wantedRotationAngle, rotationDamping * Time.deltaTime);
		currentHeight=Mathf.Lerp(currentHeight,wantedHeight,Time.deltaTime);
		
		Quaternion currentRotation = Quaternion.Euler (0, currentRotationAngle, 0);
		
		
		// The fallback uses fixed offsets of 0.4 in x and 7 in z instead of distance.
		transform.position = new Vector3(this.target.position.x+0.4f, currentHeight, this.target.position.z + 7f);
		transform.LookAt(target);

	}
	
	
	
	public void reset(){
		
		if(car.cp!=null){
		
			float x=target.position.x;
			float y=target.position.y;
			// count 30 is nonzero, so LateUpdate skips easing and uses targetDistance directly
			// until a new target appears.
			count=30;
			
			if(car.cp.next==null){
				y=car.cp.transform.position.y;
				
				targetDistance=car.cp.distance;
			}
			else{
				float q=car.cp.next.transform.position.x-car.cp.transform.position.x;
	
				float w=car.cp.next.transform.position.y-car.cp.transform.position.y;
				if(car.cp.transform.position.x!=x){
					y=(x-car.cp.transform.position.x)/q*w+car.cp.transform.position.y;
				}
				targetDistance=car.cp.distance;
			}
			
			distance=targetDistance;
	
			this.transform.position=car.transform.position+distance;
			
			this.transform.position = new Vector3(this.transform.position.x, y + distance.y, this.transform.position.z);
			this.transform.LookAt(new Vector3(this.target.position.x,y,this.target.position.z));
		}
	}
}
