/*
 * Collects checkpoints as they register, then sort orders them by x and links each to the next for
 * respawning, starting a fresh list afterwards.
 */
using UnityEngine;

public class CheckManager : MonoBehaviour {

    CheckPoint[] t;
    GameController game;
    ThirdPersonController car;
    int num;
    /// <summary>
    /// Orders from largest x to smallest, e.g. x 5, 20, 10 becomes 20, 10, 5 linked 20 to 10 to 5
    /// and back to 20, and makes the first the player's checkpoint; at least one must have been
    /// added.
    /// </summary>
    public void sort()
    {
        game = GameObject.Find("GameController").GetComponent<GameController>(); 
        car = game.playerController; 
        for (int i = 0; i < num; i++)
        {
            for (int j = i + 1; j < num; j++)
            {
                if (t[i].transform.position.x < t[j].transform.position.x)
                {
                    CheckPoint c = t[i];
                    t[i] = t[j];
                    t[j] = c;
                }
            }
        }
        for (int i = 0; i < num - 1; i++)
        {
        	t[i].next = t[i+1].transform;
        }
        t[num - 1].next = t[0].transform;// 目的是查看无尽关卡的最后CheckPoint
        car.checkpoint = t[0].transform;

		t = new CheckPoint[300];
        num = 0;
    }
	void Awake()
	{
        t = new CheckPoint[300];
        num = 0;
	}

    public void Add(CheckPoint a)
    {
        t[num++] = a;
    }
}
