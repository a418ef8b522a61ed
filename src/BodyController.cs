/*
 * At Awake, puts a BodyTrigger component on each of the ten assigned body-part objects and
 * switches each one's collider to a trigger, so contacts arrive as trigger events instead of
 * physical collisions.
 */
using UnityEngine;

public class BodyController : MonoBehaviour
{
		public GameObject spine;
		public GameObject left_thigh;
		public GameObject right_thigh;
		public GameObject left_calf;
		public GameObject right_calf;
		public GameObject left_forearm;
		public GameObject right_forearm;
		public GameObject left_arm;
		public GameObject right_arm;
		public GameObject head;

		/// <summary>
		/// Every field must be assigned and carry a collider before Awake runs; a missing part or
		/// collider throws and leaves the remaining parts unconfigured.
		/// </summary>
		void Awake ()
		{
				spine.AddComponent<BodyTrigger> ();
				spine.collider.isTrigger = true;
				left_thigh.AddComponent<BodyTrigger> ();
				left_thigh.collider.isTrigger = true;
				right_thigh.AddComponent<BodyTrigger> ();
				right_thigh.collider.isTrigger = true;
				left_calf.AddComponent<BodyTrigger> ();
				left_calf.collider.isTrigger = true;
				right_calf.AddComponent<BodyTrigger> ();
				right_calf.collider.isTrigger = true;
				left_forearm.AddComponent<BodyTrigger> ();
				left_forearm.collider.isTrigger = true;
				right_forearm.AddComponent<BodyTrigger> ();
				right_forearm.collider.isTrigger = true;
				left_arm.AddComponent<BodyTrigger> ();
				left_arm.collider.isTrigger = true;
				right_arm.AddComponent<BodyTrigger> ();
				right_arm.collider.isTrigger = true;
				head.AddComponent<BodyTrigger> ();
				head.collider.isTrigger = true;
		}

		void Update ()
		{
		
		}
}
