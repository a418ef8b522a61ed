/*
 * Keeps the sprite tilted to the camera's pitch while spinning it about z at speed degrees per
 * second.
 */
using UnityEngine;

public class StarShinning : MonoBehaviour {
    GameController game;
    public float speed;
	// Use this for initialization
    void Awake()
    {
        game = GameObject.Find("GameController").GetComponent<GameController>();
    }
    void Update()
    {
        transform.eulerAngles = new Vector3(game.camera.transform.eulerAngles.x, 0, transform.eulerAngles.z + speed * Time.deltaTime);
    }
	
}
