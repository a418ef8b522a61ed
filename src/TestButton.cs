/*
 * Fetches the GameController component from the scene object of that name at Start.
 */
using UnityEngine;

public class TestButton : MonoBehaviour
{
    private GameController game;

	void Start () {
        game = GameObject.Find("GameController").GetComponent<GameController>();
	}

    void OnClick()
    {
        
    }
}
