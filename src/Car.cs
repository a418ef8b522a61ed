/*
 * Loops an object along the x axis: it holds at its start for wait_time seconds, slides at speed
 * for the computed travel time, then snaps back to the start and repeats.
 */
using UnityEngine;

public class Car : MonoBehaviour {
    public Vector3 speed;
    public float wait_time;
    public float wt=0f;
    public float end_x;
    public Vector3 start=Vector3.zero, end=Vector3.zero;
    public float tt=0f;
    public float time = 1f, stay_time;
    // Use this for initialization
    void Start() {
        start = transform.position;
        end = start;
        end += end_x * new Vector3(-1, 0, 0);
        // With no speed set, the default is 10 along x, flipped to -x when end_x is positive so
        // the object heads toward end.
        if (speed == Vector3.zero) {
            speed = new Vector3(1, 0, 0) * 10;
            if (end_x > 0) speed *= -1f;
            tt = 0f;
        }
        // Travel time is distance over speed, e.g. end_x 20 at speed 10 gives 2 seconds of
        // movement.
        time = Mathf.Abs(end_x / speed.x);
    }

    // Update is called once per frame
    void Update() {
        wt += Time.deltaTime;
        if (wt < wait_time) {
            transform.position = start;
            return;
        }
        tt += Time.deltaTime;
        if (tt >= time) {
            wt = 0f;
            tt = 0f;
            transform.position = start;
            return;
        }
        transform.position += speed * Time.deltaTime;
    }
    void swap(ref Vector3 a, ref Vector3 b) {
        Vector3 c = a;
        a = b;
        b = c;
    }
}
