/*
 * Each frame, moves this object to tt's x position with y and z at zero.
 */
using UnityEngine;

public class FollowBackground:MonoBehaviour {

    public Transform tt;
	
    void Update(){
        if (tt) {
            transform.position = new Vector3(tt.position.x, 0, 0);
        }
    }
}
