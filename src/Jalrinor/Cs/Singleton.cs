namespace Jalrinor.Cs
{
	/// <summary>
	/// One lazily created instance of a plain class.
	/// </summary>
	public class Singleton<T> where T : new()
	{
		private static T sInstance;

		public static T Instance
		{
			get
			{
				if (sInstance == null)
					sInstance = new T ();
				return sInstance;
			}
		}
	}
}
