/*
 * Keeps the shared listener list, filled by UIButtonListenner.Awake and walked in order by
 * UIEvent.DoAction. Presses reach AudioManager's click.
 */
using System.Collections.Generic;
using UnityEngine;
using Jalrinor.Cs;

namespace Jalrinor.UI {
	public class UIActionHandler : Singleton<UIActionHandler> {

		public List<UIButtonListenner> listenners = new List<UIButtonListenner> ();

		// 按下按钮时播放按钮声
		public void HandlePressed (GameObject button, bool pressed)
		{
			if (pressed)
				AudioManager.Instance.click ();
		}
	}
}
