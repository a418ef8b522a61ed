/*
 * Marks a rope end: while go is false and justrope is clear, the first body part to enter hands
 * this object to its car controller as the rope; the object named car is ignored, and justrope
 * clears one second after time.
 */
using UnityEngine;

public class EndRope : MonoBehaviour {

    public bool justrope;// 刚搭上一个绳子，不能再搭上绳子
    public float time;
	public bool go ;
	// Use this for initialization
	void Start () {
		go = false;
        justrope = false;
	}
	
	// Update is called once per frame
	void Update () {
        if (justrope && Time.time - time > 1)
        {
            justrope = false;
        }
	}
	public void OnTriggerEnter(Collider collider){
		if(collider.gameObject.name=="car")return;
		if(!go&&!justrope){
			go = true;
            collider.GetComponent<BodyTrigger>().car.GetComponent<CarController>().rope = gameObject;
			collider.GetComponent<BodyTrigger>().car.GetComponent<CarController>().withRope = true;
		}
	}
}
