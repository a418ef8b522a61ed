/*
 * Game-wide sound manager: it registers named AudioSource objects into the base class registry,
 * picks the background track from the loaded scene name, and offers one play or stop method per
 * game event. Awake builds the music entries only while the registry is empty. A coroutine then
 * adds the effect entries two seconds later, and only if environment.getHigh() returns true; until
 * then effect calls find no source and do nothing. Most gameplay effects are skipped while
 * GameController.instance.isReplay is set. Every source is a GameObject named after its key, so
 * getAudio, the registry lookup and these string fields must agree on names.
 */
using UnityEngine;
using System.Collections;

using Jalrinor.Sounds;
using Privedex.Constant;

/// <summary>
/// 声音管理器
/// 游戏中所有声音都是通过声音管理器进行控制。
/// BGM根据当前场景进行切换，不同场景对应不同的背景音乐，
/// 所以场景改变时进行判断然后进行切换动作
/// 声音管理器控制的声音共有：
/// 按钮声
/// 吃道具声
/// 跳跃声
/// 撞击声
/// 胜利声
/// 失败声
/// 摔落声
/// 移动平台声
/// 风车声
/// 弹射声
/// 溅起水音声
/// 奔跑声
/// 走路声
/// </summary>
public class AudioManager : AbsSoundManager<AudioManager>
{
		private string win = "Music_Win";
		private string fail = "Music_Fail";
		private string button = "Effect_button";
		private string step = "Effect_step";
		private string run = "Effect_run";
		private string splash = "Effect_splash";
		private string booster = "Effect_booster";
		private string bgm = string.Empty;
		private string tan = "Effect_jump";
		private string land = "Effect_land_common";
		private string fall = "Effect_land_heavy";
		private string punch = "Effect_punch";
		private string wheel = "Effect_wheel";
		private string impact = "Effect_impact";
		private string moveplatform = "Effect_moveplatform";
		private string buy_booster = "Effect_buy_booster";
		private string fire = "Effect_fire";
		private string star = "Effect_star";
		private string hit = "Effect_hit_0";
		private string jump = "Effect_jump_0";
		private string scream = "Effect_scream_0";
		private int wheelCount = 0;
		private int moveplatformCount = 0;
		private MyEnvironment environment;
		public bool toggle = true;

		public void Scream ()
		{
				if (GameController.instance.isReplay) {
						return;
				}
				// The character value is appended to "Effect_scream_0", so a character of 2 gives
				// "Effect_scream_02". Only suffixes 1 to 4 are registered in DelayGoto; any other
				// value finds no source and plays nothing, and the same holds for Hit and Jump.
				PlayEffect (scream + environment.Character);
		}

		public void Hit ()
		{
				if (GameController.instance.isReplay) {
						return;
				}
				PlayEffect (hit + environment.Character);
		}

		public void Jump ()
		{
				if (GameController.instance.isReplay) {
						return;
				}
				PlayEffect (jump + environment.Character);
		}

		public void Star ()
		{
				PlayEffect (star);
		}

		public void Buybooster ()
		{
				PlayEffect (buy_booster);
		}

		/// <summary>
		/// Registers the effect sources after a two-second wait. The loop builds the suffixed names
		/// 1 to 4 that useItem and the character-based methods ask for, such as "Effect_booster3"
		/// and "Effect_hit_03".
		/// </summary>
		private IEnumerator DelayGoto (int a)
		{
				yield return new WaitForSeconds (2);
				if (environment.getHigh ()) {
						Instance.audioSources.Add (getAudio (button));
						Instance.audioSources.Add (getAudio (step));
						Instance.audioSources.Add (getAudio (splash));
						Instance.audioSources.Add (getAudio (tan));
						Instance.audioSources.Add (getAudio (land));
						Instance.audioSources.Add (getAudio (fall));
						Instance.audioSources.Add (getAudio (punch));
						Instance.audioSources.Add (getAudio (wheel));
						Instance.audioSources.Add (getAudio (impact));
						Instance.audioSources.Add (getAudio (moveplatform));
						Instance.audioSources.Add (getAudio (run));
						Instance.audioSources.Add (getAudio (buy_booster));
						Instance.audioSources.Add (getAudio (fire));
						Instance.audioSources.Add (getAudio (star));
						for (int i = 1; i <= 4; i++) {
								Instance.audioSources.Add (getAudio (booster + i));
								Instance.audioSources.Add (getAudio (hit + i));
								Instance.audioSources.Add (getAudio (jump + i));
								Instance.audioSources.Add (getAudio (scream + i));
						}
				}
		}

		public override void Awake ()
		{
				base.Awake ();
				// Only a manager that wakes with an empty registry builds it. Later Awake calls,
				// including one on a duplicate that base.Awake has just queued for destruction,
				// skip to Instance.Begin, which runs on the surviving instance.
				if (Instance.audioSources.Count == 0) {
						environment = MyEnvironment.GetInstance ();
						// toggle starts true, so one Toggle call turns it false and writes false
						// back to environment.Voice, matching the stored setting.
						if (!environment.Voice) {
								Toggle ();
						}
						Instance.audioSources.Add (getAudio (win));
						Instance.audioSources.Add (getAudio (fail));
						Instance.audioSources.Add (getAudio ("Music_Menu"));
						for (int i = 1; i <= 4; i++) {
								Instance.audioSources.Add (getAudio ("Music_Playing_" + i));
						}
						StartCoroutine (DelayGoto (1));
				}
				// Begin runs on every Awake, so each newly loaded scene re-evaluates its
				// background track.
				Instance.Begin ();
		}

		private void voice (bool voice)
		{
				Toggle ();
		}

		public void Impact ()
		{
				if (GameController.instance.isReplay) {
						return;
				}
				PlayEffect (impact);
		}

		public void Punch ()
		{
				if (GameController.instance.isReplay) {
						return;
				}
				PlayEffect (punch);
		}

		public void Land ()
		{
				if (GameController.instance.isReplay) {
						return;
				}
				PlayEffect (land);
		}

		public void Fall ()
		{
				if (GameController.instance.isReplay) {
						return;
				}
				PlayEffect (fall);
		}

		public void useItem (int type)
		{
				if (GameController.instance.isReplay) {
						return;
				}
				PlayEffect (booster + type);
		}

		/// <summary>
		/// Flips toggle, saves it to environment.Voice and moves this manager's transform between
		/// the origin and (100,100,100); two calls restore the starting state.
		/// </summary>
		public void Toggle ()
		{
				toggle = !toggle;
				environment.Voice = toggle;
				if (toggle) {
						transform.position = Vector3.zero;
				} else {
						transform.position = new Vector3 (100, 100, 100);
				}
		}

		public void Splash ()
		{
				if (GameController.instance.isReplay) {
						return;
				}
				PlayEffect (splash);
		}

		public void Tan ()
		{
				if (GameController.instance.isReplay) {
						return;
				}
				PlayEffect (tan);
		}

		public void click ()
		{		
				PlayEffect (button);
		}

		/// <summary>
		/// Resets the obstacle counters, then picks the track from the scene name. "Loading" scenes
		/// keep whatever plays, "Playing" scenes use "Music_Playing_" plus environment.Scene (Scene
		/// 3 gives "Music_Playing_3"; only 1 to 4 are registered), and any other scene uses the
		/// menu track.
		/// </summary>
		public void Begin ()
		{
				moveplatformCount = 0;
				wheelCount = 0;
				if (Application.loadedLevelName.Contains ("Loading")) {
						return;
				} else if (Application.loadedLevelName.Contains ("Playing")) {
						bgm = "Music_Playing_" + environment.Scene;
				} else {
						bgm = "Music_Menu";
				}
				// Music restarts only when the chosen track is not already playing, so moving
				// between two menu scenes keeps the menu track going without a gap.
				if (!IsPlaying (bgm)) {
						StopAllMusic ();
						BGM ();
				}
		}

		public void BGM ()
		{
				PlayMusic (bgm);
		}

		/// <summary>
		/// The IsPlaying checks keep repeated calls with the same flag from restarting or
		/// re-stopping the effect. In replay the effect is stopped rather than ignored, so a sound
		/// started before replay does not continue; Run follows the same pattern.
		/// </summary>
		public void Step (bool play)
		{
				if (GameController.instance.isReplay) {
						StopEffect (step);
						return;
				}
				if (play) {
						if (!IsPlaying (step)) {
								PlayEffect (step);
						}
				} else {
						if (IsPlaying (step)) {
								StopEffect (step);
						}
				}
		}

		public void Run (bool play)
		{
				if (GameController.instance.isReplay) {
						StopEffect (run);
						return;
				}
				if (play) {
						if (!IsPlaying (run)) {
								PlayEffect (run);
						}
				} else {
						if (IsPlaying (run)) {
								StopEffect (run);
						}
				}
		}

		/// <summary>
		/// Type 0 maps to the wheel sound and 1 to the moving platform; any other type is ignored.
		/// </summary>
		public void Obstacle (int type, bool play)
		{
				if (type == 0) {
						Wheel (play);
				} else if (type == 1) {
						Moveplatform (play);
				}
		}

		/// <summary>
		/// moveplatformCount counts active platforms: each play adds one, each stop removes one,
		/// and the effect stops only at zero. With two platforms playing the count is 2; the first
		/// stop leaves 1 and the sound continues, and the second reaches 0 and stops it. The base
		/// PlayEffect ignores a source that is already playing, so the extra plays do not restart
		/// it.
		/// </summary>
		public void Moveplatform (bool play)
		{
				if (play) {
						moveplatformCount++;
						PlayEffect (moveplatform);
				} else {
						moveplatformCount--;
						if (moveplatformCount == 0) {
								StopEffect (moveplatform);
						}
				}
		}

		/// <summary>
		/// Same counting as Moveplatform, using wheelCount.
		/// </summary>
		public void Wheel (bool play)
		{
				if (play) {
						wheelCount++;
						PlayEffect (wheel);
				} else {
						wheelCount--;
						if (wheelCount == 0) {
								StopEffect (wheel);
						}
				}
		}

		/// <summary>
		/// Clears all music and effects first, so nothing from play overlaps the win track and the
		/// fire effect.
		/// </summary>
		public void Win ()
		{
				StopAllMusic ();
				StopAllEffect ();
				PlayMusic (win);
				PlayEffect (fire);
		}

		public void Fail ()
		{
				StopAllEffect ();
				StopAllMusic ();
				PlayMusic (fail);
		}

		/// <summary>
		/// Reuses an active GameObject with this name, otherwise instantiates the prefab from
		/// Resources under "Audio/prefeb/" plus the name. Renaming the clone drops Unity's
		/// "(Clone)" suffix, so later GameObject.Find calls and the registry's name match succeed.
		/// DontDestroyOnLoad keeps it across scene loads.
		/// </summary>
		public AudioSource getAudio (string fileName)
		{
				GameObject audio = GameObject.Find (fileName);
				if (audio == null) {
						audio = Instantiate (Resources.Load ("Audio/prefeb/" + fileName)) as GameObject;
						audio.name = fileName;
						Object.DontDestroyOnLoad (audio);
				}
				return audio.GetComponent<AudioSource> ();
		}
}
