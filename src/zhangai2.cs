using UnityEngine;


public class zhangai2 : MonoBehaviour {
    public Vector3 speed;
    private GameController game;
    // Use this for initialization
    void Start() {
        GameObject g = GameObject.Find("GameController");
        if (g != null) {
            game = g.GetComponent<GameController>();
            game.replay.add(gameObject);
        }
    }

    // Update is called once per frame
    void Update() {
        if (game && game.isReplay) return;
        transform.eulerAngles += speed * 360f * Time.deltaTime;
    }
}
