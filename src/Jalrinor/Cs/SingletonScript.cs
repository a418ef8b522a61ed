/*
 * Generic base that gives each MonoBehaviour subclass one shared instance through a static field,
 * filled by the first Awake or lazily by the Instance getter.
 */
using UnityEngine;

using Jalrinor.Components;
using Jalrinor.GameObjects;




namespace Jalrinor.Cs {
	/// <summary>
	/// 方便单例继承这个类,SingleObject an easy way for programer to create sigleObject from SingletonScript.
	/// </summary>
	public class SingletonScript<TInstance> : MonoBehaviour where TInstance : SingletonScript<TInstance> {
		
		private static TInstance sInstance;
		
		/// <summary>
		/// If nothing has registered yet, finds or makes a GameObject named "_" plus the type name
		/// (for example "_AudioManager") and takes the component from it through ComponentHelper.
		/// </summary>
		public static TInstance Instance {
			get {
				if (sInstance == null) {
					GameObject container = GameObjectHelper.FindOrNew("_" + typeof(TInstance).Name);
					TInstance instance = ComponentHelper.Get<TInstance>(container);
						
					sInstance = instance;
						
					return instance;
				} else {
					return sInstance;
				}
			}
		}

		/// <summary>
		/// A later instance logs and destroys only its component, not its GameObject; Unity defers
		/// the removal to the end of the frame, so subclass code after base.Awake still runs.
		/// </summary>
		public virtual void Awake() {
			if (sInstance == null || sInstance == this) {
				sInstance = this as TInstance;
			} else {
				Dev.Log.D("TInstance:"+ sInstance.gameObject.name);
				Dev.Log.D("Destroy:"+gameObject.name + ":" + GetType().Name);
				Destroy(this);	
			}
		}
	}
}
