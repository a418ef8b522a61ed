/*
 * Floating reaction icon: each enable places it near the player and sends it along a random
 * direction at speed 4. It grows until a, slows after a, fades from b and is destroyed at c, while
 * game.e_num counts live icons.
 */
using UnityEngine;

public class Expression : MonoBehaviour {
    GameController game;
    float time;
    Vector3 speed;
    public Vector3 tt = Vector3.zero;
    public float a;
    public float b;
    public float c;
    public float d;
    Vector3 pp = Vector3.zero;
    Material m;
	// Use this for initialization
	void Awake () {
        game = GameObject.Find("GameController").GetComponent<GameController>();
        m = renderer.material;
	}
    void OnEnable()
    {
        m.color = new Color( m.color.r, m.color.g, m.color.b, 1);
        time = 0;
        // Integer overload, so x is 0 to 3, and y = sqrt(16 - x²) keeps the speed at 4; e.g. x = 3
        // gives y ≈ 2.65.
        float x = Random.Range(0, 4);
        float y = Mathf.Sqrt(16 - x * x);
        speed = new Vector3(x, y, 0);
        if (tt == Vector3.zero)
        {
            tt = game.playerController.transform.position + Vector3.up * 1.2f + Vector3.forward * 0.5f;
        }
        game.e_num++;
    }
	// Update is called once per frame
	void Update () {
        time += Time.deltaTime;
        if (time < a)
        {
            transform.localScale *= (1 + Time.deltaTime * 2);
            pp += speed * Time.deltaTime;
        }
        else
        {
                pp += speed * Time.deltaTime / 2.5f;
        }
        transform.position = tt + pp;
        transform.eulerAngles = new Vector3(-game.camera.transform.eulerAngles.x, 0, 0);
        if (time > b)
        {
            // Alpha falls linearly from 1 at b to 0 at c, e.g. b = 1 and c = 2 give 0.5 at 1.5 s.
            m.color = new Color(m.color.r, m.color.g, m.color.b, 1 - (time - b) / (c - b));
        }
        if (time > c)
        {
            game.e_num--;
            Destroy(gameObject);
        }
	}
}
