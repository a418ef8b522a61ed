using UnityEngine;

namespace Jalrinor.UI {
	public class UIEvent : MonoBehaviour {

		/// <summary>
		/// Offers the click to the registered listeners until one handles it.
		/// </summary>
		public void DoAction ()
		{
			foreach (UIButtonListenner listenner in UIActionHandler.Instance.listenners.ToArray ()) {
				if (listenner.ButtonClick (this))
					return;
			}
		}
	}
}
