/*
 * Loops a firework only while the player has won. It rises at 10 units per second for a random 0.5
 * to 1.5 s, then hides its mesh and plays its particle burst. When the burst ends it returns to
 * its start with a new random color. In low mode the object is destroyed.
 */
using UnityEngine;

public class FireFlash : MonoBehaviour {
    GameController game;
	// Use this for initialization
	
    int type;
    float time;
    Vector3 tt;
    float yy = 3;
    MeshRenderer m;
    float r;
    float b;
    float g;
    void Awake()
    {
		game = GameObject.Find("GameController").GetComponent<GameController>();
		if(game.low)
        {
            Destroy(gameObject);
        }
		m = GetComponent<MeshRenderer>();
	}
	void OnEnable () {
        type = 0;time = 0;
        yy = Random.Range(0.5f, 1.5f);
	}
	
	// Update is called once per frame
	void Update () {
        // type == 0  上升
        // type == 1  爆炸
        // 每次爆炸一个颜色随机
		if(!game.playerController.win)
		{
			return;
		}
        // Rise phase; the start point is captured on the first frame while time is still 0, so a
        // 1.2 s rise climbs about 12 units.
        if (type == 0)
        {   
            if (time == 0)
            {
                tt = transform.position;
            }
            if (time < yy)
            {
                
                time += Time.deltaTime;
                transform.position += Vector3.up * 10 * Time.deltaTime;
            }
            if (time >= yy)
             {
                type = 1;
                time = 0;
                m.enabled = false;
                particleSystem.Play();
             }
        }
        else if (type == 1)
        {
            // Burst phase waits for the particles to finish before resetting; each color channel
            // is drawn from 0 to 0.5, so colors stay dark.
            if (!particleSystem.isPlaying)
            {
                transform.position = tt;
                type = 0;
                m.enabled = true;
                yy = Random.Range(0.5f, 1.5f);
                r = Random.Range(0f, 0.5f);
                g = Random.Range(0f, 0.5f);
                b = Random.Range(0f, 0.5f);
                particleSystem.startColor = new Color(r, g, b);
            }
        }  
	}
}
