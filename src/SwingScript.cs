/*
 * Each frame, once the x part of the local rotation quaternion leaves the range -0.5 to 0.5, it
 * keeps rotating the object around p about the x axis at 110 degrees per second.
 */
using UnityEngine;

using Privedex.Constant;
using Privedex.Info;


public class SwingScript : MonoBehaviour {
			public GameObject p;
			void Start () {
	    
			}
	
			void Update () {
				
				//立桩
			  // 往里面转
			   Quaternion q = transform.localRotation;
			   if (q.x > 0.5)
			   {
					transform.RotateAround(p.transform.position,Vector3.left, 110 * Time.deltaTime);
			   }
			   
			   // 往外面转
			   if (transform.localRotation.x < -0.5)
			   {
						transform.RotateAround(p.transform.position,Vector3.left, -110 * Time.deltaTime);
			   }
			}}
