/*
 * Extends the endless track. A point inside each segment removes itself outside endless mode.
 * Entering it removes the segment two steps back, builds the next segment from EndlessManager and
 * links it on.
 */
using UnityEngine;

public class EndlessPoint : MonoBehaviour {
    public GameController game;
    

    public EndlessPoint next;
    public EndlessPoint last;
    public EndlessManager manager;
	int count;// 之前有个exception 减少产生last之前遇到的不明异常
	void Start () {
        GameObject GameController_Object = GameObject.Find("GameController");
        if (GameController_Object)
        {
            game = GameController_Object.GetComponent<GameController>();
            if (!game.isEndless)
            {
                Destroy(gameObject);
                return;
            }
            manager = GameObject.Find("EndlessManager").GetComponent<EndlessManager>();
        }
        else {
            Destroy(gameObject);
            return;
        } 
	}
	void Update () {
        count++;
	}
    void OnTriggerEnter(Collider collider)
    {
		// Triggers during the first five frames are ignored.
		if(count<5)return;
		// With segments A, B and C chained through last, entering C's point destroys A's parent
		// object.
		if(last && last.last){
			Destroy(last.last.transform.parent.gameObject);
		}
        if (!next)
        {

            // Removing the collider keeps this point from spawning a second segment.
            Destroy(GetComponent<BoxCollider>());
            game.Init(transform.parent);
            next = manager.next().GetComponentInChildren<EndlessPoint>();
            transform.parent.GetComponent<Attribute>().end.next = next.transform.parent.GetComponent<Attribute>().start;
            next.last = this;
        }
    }
}
