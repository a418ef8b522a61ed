/*
 * Records every registered obstacle each frame into a rolling five-second window and, when the
 * game switches to replay, plays those snapshots back with pause and slider scrubbing. add
 * registers obstacles, Init builds one Record per obstacle, and begin rebases the timestamps to
 * zero before playback; time holds one timestamp per snapshot, so its index matches each Record's
 * index.
 */
using UnityEngine;
using System.Collections.Generic;
using Privedex.Replay;

public class ReplayController : MonoBehaviour {
	
	public GameController game;
	public bool ispause = false;
	private int count = 0;
	private int n = 0;
	private float tt = 0;

	public UISlider slider;
	public GameObject play;
	public GameObject stop;

	private List<GameObject> obstacles = new List<GameObject>();
	private List<Record> records = new List<Record>();
	private List<float> time = new List<float>();
	
	public void pause() {
		ispause = true;
	}
	
	public void changePause() {
		ispause = !ispause;
	}
	
	public void Init() {
		this.time.Clear();
		foreach (GameObject t in this.obstacles) {
			Record r = new Record(t);
			records.Add(r);
		}
	}
	
	public void removeOld() {
		this.time.Clear();
		foreach (Record r in this.records) {
			r.clear();
		}
	}

	public void Awake() {
		this.game = GameObject.Find("GameController").GetComponent<GameController>();
		if (this.game.isEndless) {
			Destroy(gameObject);
		}
		this.ispause = false;
	}
	
	public void add(GameObject t) {
		if (!game.low) {
			this.obstacles.Add(t);
		}
	}

	public void begin() {
		if (records.Count == 0 || time.Count == 0)
			return;
		float start = time[0];
		for (int i = 0; i < time.Count; i++) {
			time[i] -= start;
		}
		n = time.Count -1;
		count = 0;
		tt = 0;
		ispause = false;
		slider.value = 0;
		slider.clicked = false;
	}

	void Update () {
		if (!game.replay_switch || !game.gamestart || game.isEndless || game.low)
			return;
		if (this.game && game.isReplay) {
			{
				stop.active = !ispause;
				play.active = ispause;
			}
			if (time.Count == 0) {
				game.replayClose();
				return;
			}
			// Rounds the slider position to the nearest frame: with n = 10 and value 0.46, x = 4.6
			// rounds up to frame 5; scrubbing then pauses playback.
			if (slider.clicked) {
				float x = slider.value * n;
				int y = Mathf.FloorToInt(x);
				if ((x - Mathf.FloorToInt(x)) > 0.5)
					y++;
				if (y > n)
					y = n;
				count = y;
				tt = time[count];
				slider.clicked = false;
				pause();
			}
			if (!ispause) {
				if (count == n) {
					game.replayClose();
					return;
				}

				// Skips past frames whose timestamp has elapsed, so playback follows the recorded
				// timing instead of one frame per update.
				while ((count < n) && tt > time[count]) {
					count ++;
				}
				tt += Time.deltaTime;
				slider.value = (float)count / n;
			}
			foreach (Record r in this.records) {
				r.replay(this.count);
			}
		} else {
			foreach(Record r in this.records) {
				r.add();
			}
			time.Add(Time.time);
			int j = 0;
			// Drops timestamps older than five seconds and counts them in j, so every Record trims
			// the same number of frames.
			while (Time.time - time[0] > 5) {
				time.RemoveAt(0);
				j++;
			}
			foreach (Record r in records) {
				r.remove(j);
			}
		}
	}
}
