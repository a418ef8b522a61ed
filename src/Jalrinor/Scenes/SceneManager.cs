using System.Collections;

namespace Jalrinor.Scenes {
	/// <summary>
	/// Parameters handed from one scene to the next; a plain static object, so they survive LoadLevel.
	/// </summary>
	public class SceneManager {

		private static SceneManager sInstance;
		private Hashtable sceneParams = new Hashtable ();

		public static SceneManager GetInstance ()
		{
			if (sInstance == null)
				sInstance = new SceneManager ();
			return sInstance;
		}

		public void SetSceneParams (string scene, object param)
		{
			sceneParams [scene] = param;
		}

		public object GetSceneParams (string scene)
		{
			return sceneParams [scene];
		}
	}
}
