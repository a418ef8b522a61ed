/*
 * Registers each checkpoint with the manager when a GameController exists, and makes it the
 * player's respawn point when something enters its trigger outside replays.
 */
using UnityEngine;

public class CheckPoint : MonoBehaviour
{
    public GameController game;
    public Transform next;
    
    // Use this for initialization
    void Start()
    {
        GameObject GameController_Object = GameObject.Find("GameController");
        if (GameController_Object)
        {
            game = GameObject.Find("GameController").GetComponent<GameController>();
            game.check_manager.Add(this);
        } 
    }
    
    // Update is called once per frame
    void Update()
    {

    }
    void OnTriggerEnter(Collider collider)
    {
        if (!game.isReplay) 
        {
            game.playerController.checkpoint = transform;
        }
    }
}
