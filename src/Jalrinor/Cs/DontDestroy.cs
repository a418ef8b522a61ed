/*
 * Keeps one component per derived type across scene loads. The component is either created on
 * demand on an object named "_DontDestroy" or registered by the first Awake.
 */
using Jalrinor.Components;
using Jalrinor.GameObjects;
using UnityEngine;

namespace Jalrinor.Cs
{
	/// <summary>
	/// The self-referencing constraint gives each subclass, declared as X : DontDestroy&lt;X&gt;,
	/// its own static sInstance.
	/// </summary>
	public class DontDestroy<Instance>	: MonoBehaviour	where Instance : DontDestroy<Instance>
	{
		private static Instance sInstance;

		public static Instance GetInstance()
		{
			if(sInstance == null)
			{
				var obj = GameObjectHelper.FindOrNew("_DontDestroy");
				var ins = ComponentHelper.Get<Instance>(obj);
				sInstance = ins;
				return ins;
			}
			else
            {
				return sInstance;
            }
		}

		public virtual void Awake()
		{
			if(sInstance == null || sInstance == this)
			{
				sInstance = this as Instance;
			}
			else
			{
				Dev.Log.D("Destroy:" + gameObject.name + ":" + GetType().Name);
				DestroyObject(gameObject);
			}

			DontDestroyOnLoad(gameObject);
		}

	}
}
