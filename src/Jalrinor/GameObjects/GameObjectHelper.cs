using UnityEngine;

namespace Jalrinor.GameObjects
{
	public static class GameObjectHelper
	{
		/// <summary>
		/// The active object named name, or a new one of that name.
		/// </summary>
		public static GameObject FindOrNew (string name)
		{
			GameObject obj = GameObject.Find (name);
			if (obj == null)
				obj = new GameObject (name);
			return obj;
		}
	}
}
