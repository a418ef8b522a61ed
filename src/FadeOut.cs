using UnityEngine;

public class FadeOut : MonoBehaviour {

	UIWidget w;
	float count;
	public GameController game;

	// Use this for initialization
	void Awake () {
		w = GetComponent<UIWidget>();
	}
	
	void OnEnable()
	{
		w.alpha = 1;
		count = 0;
	}

	// Update is called once per frame
	void Update () {
		if(count < 1)
		{
			count += Time.deltaTime;
			w.alpha = 1 - count;
		}
		else{
			w.alpha = 0;
			this.enabled = false;
			game.player_die = false;
		}
	}
}
