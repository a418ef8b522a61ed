/*
 * Generic sound-manager base that plays AudioSources registered in audioSources, found by
 * GameObject name with the first match winning. Public string overloads resolve the name and pass
 * the source to private overloads, so an unknown name yields null and becomes a no-op. Playing
 * records the source in currentMusics or currentEffects, each capped at ten, with the oldest
 * stopped and dropped when a list is full. Non-looping sources get a delayed stop after their clip
 * length, and stopDelays tags each pending stop so that playing the same source again cancels the
 * older one. Positional effects play a temporary clone parented to the manager instead of the
 * registered source.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using UnityEngine;

using Jalrinor.Cs;

namespace Jalrinor.Sounds {
	/// <summary>
	/// 抽象的声音管理器，为各自的游戏建立自己的声音管理器.
	/// </summary>
	public class AbsSoundManager<TInstance> : SingletonScript<TInstance> where TInstance : AbsSoundManager<TInstance> {

        /// <summary>
        /// 音效列表.
        /// </summary>
		public List<AudioSource> audioSources = new List<AudioSource>();

		/// <summary>
		/// 当前播放音乐列表.
		/// </summary>
		public List<AudioSource> currentMusics = new List<AudioSource>();

		/// <summary>
		/// 当前播放音效列表.
		/// </summary>
		public List<AudioSource> currentEffects = new List<AudioSource>();

		private int musicCount = 10; //同一时刻最多播放的音乐数量.

		private int effectCount = 10; //同一时刻最多播放的音效数量.

		private Dictionary<AudioSource, int> stopDelays = new Dictionary<AudioSource, int>(); //每个音频源最近一次延迟停止的序号, 再次播放后之前的延迟停止不再生效.

		#region 播放,暂停,停止,相应控制 private 和 public 方法

        /// <summary>
        /// 检查播放状态.
        /// </summary>
        /// <param name="name">名称</param>
		public virtual bool IsPlaying(string name) {
			return IsPlaying(GetAudioSource(name));
		}

        /// <summary>
        /// 播放音乐.
        /// </summary>
        /// <param name="name">名称</param>
        public virtual void PlayMusic(string  name) {
			PlayMusic(GetAudioSource(name));
		}

        /// <summary>
        /// 停止音乐.
        /// </summary>
        /// <param name="name">名称</param>
		public virtual void StopMusic(string name) {
			StopMusic(GetAudioSource(name));
		}

        /// <summary>
        /// 暂停音乐.
        /// </summary>
        /// <param name="name">名称</param>
		public virtual void PauseMusic(string name) {
			PauseMusic(GetAudioSource(name));
		}

        /// <summary>
        /// 停止当前所有播放的音乐.
        /// </summary>
		public virtual void StopAllMusic() {
			// Stops each tracked source but leaves it in currentMusics. Entries leave the list
			// only through StopMusic or a pending delayed stop, and the Contains check in Enqueue
			// keeps a replayed entry from being added twice.
			for(int i = 0; i < currentMusics.Count; i++) {
				currentMusics[i].Stop();
			}
		}

        /// <summary>
        /// 播放音效
        /// </summary>
        /// <param name="name">名称</param>
		public virtual void PlayEffect(string name) {
			PlayEffect(GetAudioSource(name));
		}

        /// <summary>
        /// 延迟播放音效
        /// </summary>
        /// <param name="name">名称</param>
        /// <param name="delay">延迟</param>
		public virtual void PlayEffect(string name, float delay) {
			PlayEffectDelay(GetAudioSource(name), delay);
		}

        /// <summary>
        /// 播放队列.
        /// </summary>
        /// <param name="names">名称列表</param>
		public virtual void PlayEffectQueue(params string[] names) {
			// Names that are not registered become null entries, which the private overload skips.
			AudioSource[] audioSources = new AudioSource[names.Length];
			for (int i = 0; i < names.Length; i++) {
				audioSources[i] = GetAudioSource(names[i]);
			}

			PlayEffectQueue(audioSources);
		}

        /// <summary>
        /// 停止音效.
        /// </summary>
        /// <param name="name">名称</param>
		public virtual void StopEffect(string name) {
			StopEffect(GetAudioSource(name));
		}

        /// <summary>
        /// 暂停音效.
        /// </summary>
        /// <param name="name">名称</param>
		public virtual void PauseEffect(string name) {
			PauseEffect(GetAudioSource(name));
		}

        /// <summary>
        /// 停止当前所有音效.
        /// </summary>
		public virtual void StopAllEffect() {
			for (int i = 0; i < currentEffects.Count; ++i) {
				currentEffects[i].Stop();
			}
		}

        /// <summary>
        /// 播放场景中的音效.
        /// </summary>
        /// <param name="name">名称</param>
         /// <param name="position">位置</param> 
		public virtual void PlayEffect(string name, Vector3 position) {
			PlayEffect(GetAudioSource(name), position);
		}

        /// <summary>
        /// 播放场景中的音效.
        /// </summary>
        /// <param name="name">名称</param>
        /// <param name="position">位置</param>
        /// <param name="delay">延迟</param>
		public virtual void PlayEffect(string name, Vector3 position, float delay) {
			PlayEffect(GetAudioSource(name), position, delay);
		}

        /// <summary>
        /// 播放.
        /// </summary>
        /// <param name="audioSource">音频源.</param>
        /// <param name="position">位置.</param>
		public virtual void PlayEffect(AudioSource audioSource, Vector3 position) {
			StartCoroutine(PlayEffectC(audioSource, position));
		}

        /// <summary>
        /// 播放协同程序.
        /// </summary>
        /// <param name="audioSource">音频源.</param>
        /// <param name="position">位置</param>
		public virtual IEnumerator PlayEffectC(AudioSource audioSource, Vector3 position) {
			// The clone plays instead of the registered source, so several copies can overlap at
			// different positions. It counts toward the effect cap, leaves currentEffects after
			// the original clip's length and is then destroyed.
			if (audioSource != null) {
				GameObject _aso = Instantiate(audioSource.gameObject) as GameObject;
				_aso.transform.parent = transform;
				_aso.transform.position = position;
				AudioSource an = _aso.GetComponent<AudioSource>();
				an.Play();
				Enqueue(an, currentEffects, effectCount);
				yield return new WaitForSeconds(audioSource.clip.length);
				Dequeue(an, currentEffects);
				Destroy(_aso);
			}
		}

        /// <summary>
        /// 播放
        /// </summary>
        /// <param name="audioSource">音频源.</param>
        /// <param name="position">位置.</param>
        /// <param name="delay">延迟.</param>
		public virtual void PlayEffect(AudioSource audioSource, Vector3 position, float delay) {
			StartCoroutine(PlayEffectC(audioSource, position, delay));
		}

        /// <summary>
        /// 播放协同程序.
        /// </summary>
        /// <param name="audioSource">音频源</param>
        /// <param name="position">位置</param>
        /// <param name="delay">延迟</param>
		public virtual IEnumerator PlayEffectC(AudioSource audioSource, Vector3 position, float delay) {
			yield return new WaitForSeconds(delay);
			PlayEffect(audioSource, position);
		}

		private AudioSource GetAudioSource(string name) {
			for (int i = 0; i < audioSources.Count; ++i) {
				AudioSource audioSource = audioSources[i];
				if (audioSource.name.Equals(name)) {
					return audioSource;
				}
			}
			return null;
		}

		/// <summary>
		/// A null source, meaning an unregistered name, reports false.
		/// </summary>
		private bool IsPlaying(AudioSource audioSource) {
			if (audioSource == null) {
				return false;
			}
			return audioSource.isPlaying;
		}


		/// <summary>
		/// Unlike the private PlayEffect, this does not check isPlaying. Playing a track that is
		/// already on restarts it from the start and schedules a new delayed stop that supersedes
		/// the old one.
		/// </summary>
		private void PlayMusic(AudioSource audioSource) {
			if (audioSource == null) {
				return;
			}
			Enqueue(audioSource, currentMusics, musicCount);
			audioSource.Play();
			if (!audioSource.loop) {
				StopMusicDelay(audioSource, audioSource.clip.length); 
			}
		}

		private void PlayMusicDelay(AudioSource audioSource, float delay) {
			StartCoroutine(PlayMusicDelayC(audioSource, delay));
		}

		private IEnumerator PlayMusicDelayC(AudioSource audioSource, float delay) {
			yield return new WaitForSeconds(delay);
			PlayMusic(audioSource);
		}

		private void StopMusic(AudioSource audioSource) {
			if (audioSource == null) {
				return;
			}
			audioSource.Stop();
			Dequeue(audioSource, currentMusics);
		}

		private void StopMusicDelay(AudioSource audioSource, float delay) {
			StartCoroutine(StopMusicDelayC(audioSource, delay));
		}

		private IEnumerator StopMusicDelayC(AudioSource audioSource, float delay) {
			// Each call raises the source's counter and remembers its own value. Play a 3 s clip
			// at t=0 and the counter is 1; play it again at t=1 and it is 2. At t=3 the first
			// coroutine sees 2, not 1, and does nothing; at t=4 the second stops the track.
			int n = stopDelays[audioSource] = (stopDelays.ContainsKey(audioSource) ? stopDelays[audioSource] : 0) + 1;
			yield return new WaitForSeconds(delay);
			if (stopDelays[audioSource] == n) {
				StopMusic(audioSource);
			}
		}

		private void PauseMusic(AudioSource audioSource) {
			if (audioSource == null) {
				return;
			}
			audioSource.Pause();
		}

		private void PlayEffectQueue(params AudioSource[] audioSources) {
			float delay = 0;
			// Each effect starts 0.2 s after the total length of the earlier non-null clips. With
			// clips of 1.0 s and 0.5 s, they start at 0.2 s and 1.2 s, and a third would start at
			// 1.7 s. Null entries add no delay.
			for (int i = 0; i < audioSources.Length; ++i) {
				AudioSource audioSource = audioSources[i];
				if (audioSource == null) {
					continue;
				}
				PlayEffectDelay(audioSource, delay + 0.2f);
				delay += audioSource.clip.length;
			}
		}
		
		private void PlayEffectDelay(AudioSource audioSource, float delay) {
			StartCoroutine(PlayEffectDelayC(audioSource, delay));
		} 

		private IEnumerator PlayEffectDelayC(AudioSource audioSource, float delay) {
			yield return new WaitForSeconds(delay);
			PlayEffect(audioSource);
		}

		private void PlayEffect(AudioSource audioSource) {
			// An effect that is already playing is neither restarted nor layered, so repeated
			// calls while it sounds are ignored.
			if (audioSource == null || audioSource.isPlaying) {
				return;
			}
			Enqueue(audioSource, currentEffects, effectCount);
			audioSource.Play();
			if (!audioSource.loop) {
				StopEffectDelay(audioSource, audioSource.clip.length);
			}
		}

		private void StopEffect(AudioSource audioSource) {
			if (audioSource == null) {
				return;
			}
			audioSource.Stop();
			Dequeue(audioSource, currentEffects);	
		}

		private void StopEffectDelay(AudioSource audioSource, float delay) {
			StartCoroutine(StopEffectDelayC(audioSource, delay));
		}
		
		private IEnumerator StopEffectDelayC(AudioSource audioSource, float delay) {
			// Uses the same stopDelays counters as music, keyed by source, so a music stop and an
			// effect stop pending on one source also cancel each other.
			int n = stopDelays[audioSource] = (stopDelays.ContainsKey(audioSource) ? stopDelays[audioSource] : 0) + 1;
			yield return new WaitForSeconds(delay);
			if (stopDelays[audioSource] == n) {
				StopEffect(audioSource);
			}
		}

		private void PauseEffect(AudioSource audioSource) {
			if (audioSource == null) {
				return;
			}
			audioSource.Pause();	
		}

		/// <summary>
		/// With ten entries and maxCount 10, adding an eleventh stops list[0], the oldest, removes
		/// it, then appends the new source. A source already listed is left in its place, so its
		/// position in the eviction order is not refreshed.
		/// </summary>
		private void Enqueue(AudioSource audioSource, List<AudioSource> list, int maxCount) {
			if (audioSource != null && list != null && !list.Contains(audioSource)) {
				if (list.Count >= maxCount) {
					AudioSource firstAudioSource = list[0];
					firstAudioSource.Stop();
					list.Remove(firstAudioSource);
				}
				list.Add(audioSource);
			}
		}

		/// <summary>
		/// Called by the stop paths; a source not in the list is ignored.
		/// </summary>
		private void Dequeue(AudioSource audioSource, List<AudioSource> list) {
			if (audioSource != null && list != null && list.Contains(audioSource)) {
				list.Remove(audioSource);
			}
		}

		#endregion
	}
}
