using UnityEngine;

namespace Dev
{
	/// <summary>
	/// Debug log shortcuts.
	/// </summary>
	public static class Log
	{
		public static void D (object message)
		{
			Debug.Log (message);
		}

		public static void E (object message)
		{
			Debug.LogError (message);
		}
	}
}
