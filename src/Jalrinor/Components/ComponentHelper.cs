using UnityEngine;

namespace Jalrinor.Components
{
	public static class ComponentHelper
	{
		/// <summary>
		/// The object's component of type T, added when it has none.
		/// </summary>
		public static T Get<T> (this GameObject obj) where T : Component
		{
			T c = obj.GetComponent<T> ();
			if (c == null)
				c = obj.AddComponent<T> ();
			return c;
		}
	}
}
