using UnityEngine;

public class testProto : MonoBehaviour {

    public bool tt;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	    if (tt)
        {
            tt = false;
        }
	}
}
