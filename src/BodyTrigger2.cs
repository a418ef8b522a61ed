/*
 * Acts as one body part of a CarController2 ragdoll that counts its own contacts in t and
 * collision, and adds at most one share (tracked by c) to the shared car.collision. Update returns
 * that share once the part's own contacts drop to zero or it comes to rest. When the shared count
 * is zero, every part clears its state. OnCollisionEnter hands special cases to the car through
 * early returns before it counts a hit.
 */
using UnityEngine;
using System.Collections.Generic;
public class BodyTrigger2 : MonoBehaviour {
	public CarController2 car;
	public List<Transform> t;
	private int collision;

	private bool c;
	public Transform target;
	float distance;
	// Use this for initialization
	void Start () {
		if (name.Contains ("Spine1")) {
			car.xiong=transform;
		}
		c = false;
		t = new List<Transform> ();
		// Stores the joint's starting length so Update can hold it.
		if(GetComponent<CharacterJoint>()!=null){
			target=GetComponent<CharacterJoint>().connectedBody.transform;
			distance=Vector3.Distance(target.position,transform.position);
		}
	}
	
	// Update is called once per frame
	void Update () {
		if (car.collision == 0) {
			c=false;
			collision = 0;
			t.Clear ();
		}

		// Squared speeds under 0.1 (about 0.32 per second) count as at rest, which clears contacts
		// whose exit never arrived.
		if (rigidbody.angularVelocity.sqrMagnitude < 0.1) {
			if(rigidbody.velocity.sqrMagnitude<0.1 && collision>0){
				collision=0;
			}
		}

		// Returns this part's single share of car.collision, and the zero check keeps the shared
		// count from going negative.
		if (c && collision == 0) {
			if(car.collision==0){
				c=false;return;
			}
			car.collision = car.collision - 1;
			c = false;
		}

		if (target != null) {
			// Example: with a stored distance of 0.5 and a current gap of 0.7, the part moves
			// along the same direction to 0.5 from the target.
			if(car.collision!=0 && Vector3.Distance(target.position,transform.position)!=distance){
				transform.position=target.position+(transform.position - target.position).normalized*distance;
			}
		}
	}

	public void OnCollisionEnter(Collision collisionInfo) {
		ContactPoint contact=collisionInfo.contacts[0];
		if (collisionInfo.gameObject.GetComponent<ElasticBall> () != null &&  car.car.isControllable) {
			// An ElasticBall contact whose normal has y above 0.5 is passed to the controller
			// instead of being counted.
			if(contact.normal.y>0.5f){
				car.car.OnControllerColliderHit(collisionInfo.collider);
				return;
			}
		}
		// While tan is positive, the first contact lifts the car by 0.3 once and counts, and every
		// later check is skipped.
		if (car.car.tan > 0) {
			if(!c){
				car.car.move(Vector3.up * 0.3f);
				car.collision = car.collision + 1;
				car.first=false;
				c = true;
			}
			t.Add(collisionInfo.gameObject.transform);
			collision = collision + 1;
			return;
		}

		// A drop starts only during the "drop" animation, with the contact right of the
		// StandPlatform's center and the hand above its top face, and only onto a platform other
		// than the current one.
		if(car.root.animation.IsPlaying("drop") && collisionInfo.gameObject.GetComponent<StandPlatform>()!=null)
			if (contact.point.x > collisionInfo.collider.bounds.center.x) {
				if(car.hand.position.y>(collisionInfo.collider.bounds.center.y+collisionInfo.collider.bounds.extents.y)){
					if(!car.root.GetComponent<ThirdPersonController>().isDrop && car.root.GetComponent<ThirdPersonController>().platform!=collisionInfo.gameObject){
						car.platform=collisionInfo.transform;
						car.root.GetComponent<ThirdPersonController>().isDrop=true;
						car.root.GetComponent<ThirdPersonController>().platform=collisionInfo.gameObject;
						car.root.GetComponent<ThirdPersonController>().Drop();
					}
					return;
				}
			}

		if(collisionInfo.gameObject.GetComponent<FloatPlatform>()==null && car.root.GetComponent<ThirdPersonController>().platform!=null && 
		   car.root.GetComponent<ThirdPersonController>().lastplatform!=null &&
		   collisionInfo.transform.parent==car.root.GetComponent<ThirdPersonController>().lastplatform.transform){
			return;
		}

		if(collisionInfo.gameObject == car.root.GetComponent<ThirdPersonController>().platform || contact.normal.y > 0.5f )
			return;

		if (collisionInfo.gameObject.layer == 16 && name.Contains ("Calf")) {
			return;
		}


		if (car.car.whosyourdaddy) {
			return;
		}

				
		// The pushes below run only while zhuang is false, and this block sets it true.
		if (!car.zhuang) {
			if(collisionInfo.transform.parent!=null){

				if(collisionInfo.transform.parent.name.Contains("PullCube")){
					car.body.rigidbody.velocity+=new Vector3(0,0,50f);
					car.transform.position+=new Vector3(0,0,0.5f);
					car.heavy=true;
				}
				if(collisionInfo.transform.parent.name.Contains("SO_Ball")){
					car.body.rigidbody.velocity+=new Vector3(0,0,contact.normal.z*50f);

					if(contact.normal.z>0.1)
						car.heavy=true;
					car.transform.position+=new Vector3(contact.normal.x*0.05f,0,contact.normal.z*0.05f);
				}
			}

			if(collisionInfo.gameObject.name.Contains("door")){
				car.body.rigidbody.velocity+=new Vector3(20*contact.normal.x,0,20*contact.normal.z);
				car.heavy=true;
				car.transform.position+=new Vector3(contact.normal.x*0.05f,0,contact.normal.z*0.05f);
			}


			car.zhuang = true;
		}
		// car.hurt fires only for the first counted contact across all parts.
		if (!c) {
			if(car.collision == 0 && !car.car.whosyourdaddy){
				car.hurt(contact.point);
			}
			car.collision = car.collision + 1;
			car.first=false;
			c = true;
		}

		if (collisionInfo.gameObject.name.Equals ("Pitfall")) {
			car.pitfall=collisionInfo.gameObject;
		}

		t.Add(collisionInfo.gameObject.transform);
		collision = collision + 1;
	}

	public void OnCollisionStay(Collision collisionInfo) {
	}

	/// <summary>
	/// Only exits of recorded contacts lower the count, so ignored collisions never unbalance it,
	/// and Remove drops one entry per exit.
	/// </summary>
	public void OnCollisionExit(Collision collisionInfo) {
		if (t.Contains (collisionInfo.gameObject.transform)) {
			collision=collision-1;
			t.Remove(collisionInfo.gameObject.transform);
		}
	}
}
