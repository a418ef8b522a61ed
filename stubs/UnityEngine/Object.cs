// Stand-in for Unity's object model: Object, GameObject, Component, Behaviour, MonoBehaviour, their lifecycle and messages.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }
	/// <summary>
	/// Only two members exist here, while Unity's HideFlags has more members that can be combined
	/// as flags.
	/// </summary>
	public enum HideFlags { None, HideAndDontSave = 13 }

	public class Object
	{
		static int lastId;
		int id = ++lastId;
		internal bool destroyed;
		string objName = "";
		public HideFlags hideFlags;

		public virtual string name { get { return objName; } set { objName = value; } }
		public int GetInstanceID () { return id; }

		public static implicit operator bool (Object o) { return !(o is null) && !o.destroyed; }
		public static bool operator == (Object a, Object b)
		{
			bool an = a is null || a.destroyed, bn = b is null || b.destroyed;
			return an || bn ? an && bn : ReferenceEquals (a, b);
		}
		public static bool operator != (Object a, Object b) { return !(a == b); }
		public override bool Equals (object o) { return o is Object && this == (Object)o; }
		public override int GetHashCode () { return id; }
		public override string ToString () { return name + " (" + GetType ().FullName + ")"; }

		public static void Destroy (Object obj) { Destroy (obj, 0); }
		public static void Destroy (Object obj, float t)
		{
			if (obj is null || obj.destroyed)
				return;
			Engine.destroyQueue.Add (new KeyValuePair<Object, float> (obj, Time.time + t));
		}
		public static void DestroyObject (Object obj) { Destroy (obj, 0); }
		public static void DestroyImmediate (Object obj)
		{
			if (!(obj is null))
				obj.DestroyNow ();
		}
		internal virtual void DestroyNow () { destroyed = true; }

		public static void DontDestroyOnLoad (Object obj)
		{
			GameObject go = obj as GameObject ?? (obj as Component)?.gameObject;
			if (go != null)
				go.transform.root.gameObject.keep = true;
		}

		public static Object Instantiate (Object original)
		{
			if (!(original is GameObject) && !(original is Component)) {
				Object copy = (Object)original.MemberwiseClone ();
				copy.id = ++lastId;
				copy.name = original.name + "(Clone)";
				return copy;
			}
			GameObject src = original as GameObject ?? ((Component)original).gameObject;
			var map = new Dictionary<Object, Object> ();
			Cloning.Clone (src, map);
			return map [original];
		}
		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation)
		{
			if (!(original is GameObject) && !(original is Component))
				return Instantiate (original);
			GameObject src = original as GameObject ?? ((Component)original).gameObject;
			var map = new Dictionary<Object, Object> ();
			Cloning.Clone (src, map, position, rotation);
			return map [original];
		}

		public static Object FindObjectOfType (Type type) { return FindObjectsOfType (type).FirstOrDefault (); }
		public static Object[] FindObjectsOfType (Type type)
		{
			var found = new List<Object> ();
			foreach (GameObject go in Engine.objects.ToArray ()) {
				if (!go.activeInHierarchy || !go.inScene || go.destroyed)
					continue;
				if (type.IsInstanceOfType (go))
					found.Add (go);
				foreach (Component c in go.components)
					if (type.IsInstanceOfType (c) && !c.destroyed)
						found.Add (c);
			}
			Array a = Array.CreateInstance (type, found.Count);
			for (int i = 0; i < found.Count; i++)
				a.SetValue (found [i], i);
			return (Object[])a;
		}
	}

	// Copies a GameObject tree: serialized fields are copied, references inside the tree point at the copies.
	static class Cloning
	{
		internal static GameObject Clone (GameObject src, Dictionary<Object, Object> map, Vector3? pos = null, Quaternion? rot = null)
		{
			GameObject root = Copy (src, null, map);
			root.name = src.name + "(Clone)";
			foreach (var pair in map)
				if (pair.Key is Component && !(pair.Key is Transform))
					CopyFields ((Component)pair.Key, (Component)pair.Value, map);
			if (pos.HasValue) {
				root.transform.position = pos.Value;
				root.transform.rotation = rot.Value;
			}
			root.asset = false;
			root.Refresh ();
			return root;
		}

		static GameObject Copy (GameObject src, Transform parent, Dictionary<Object, Object> map)
		{
			var go = new GameObject (src.name, true);
			// The copy sleeps while it is built; Clone wakes it once every field is copied.
			go.asset = parent == null;
			go.tag = src.tag;
			go.layer = src.layer;
			go.activeSelf = src.activeSelf;
			map [src] = go;
			Transform t = go.transform, st = src.transform;
			map [st] = t;
			t.parentT = parent;
			if (parent != null)
				parent.children.Add (t);
			t.localPosition = st.localPosition;
			t.localRotation = st.localRotation;
			t.localScale = st.localScale;
			foreach (Component c in src.components)
				if (!(c is Transform))
					map [c] = go.AddComponent (c.GetType ());
			foreach (Transform child in st.children)
				Copy (child.gameObject, t, map);
			return go;
		}

		static void CopyFields (Component from, Component to, Dictionary<Object, Object> map)
		{
			for (Type type = from.GetType (); type != typeof(Component) && type != null; type = type.BaseType) {
				bool engine = type.Assembly == typeof(Object).Assembly;
				foreach (FieldInfo f in type.GetFields (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
					if (f.IsInitOnly || f.IsDefined (typeof(NonSerializedAttribute), false))
						continue;
					if (!engine && !f.IsPublic && !f.IsDefined (typeof(SerializeField), false))
						continue;
					if (type == typeof(Behaviour) && f.Name != "enabledField" || type == typeof(MonoBehaviour))
						continue;
					f.SetValue (to, CopyValue (f.GetValue (from), map));
				}
			}
		}

		static object CopyValue (object v, Dictionary<Object, Object> map)
		{
			Object o = v as Object;
			if (!(o is null))
				return map.TryGetValue (o, out Object c) ? c : o;
			if (v is Array) {
				Array a = (Array)((Array)v).Clone ();
				for (int i = 0; i < a.Length; i++)
					a.SetValue (CopyValue (a.GetValue (i), map), i);
				return a;
			}
			if (v is IList && v.GetType ().IsGenericType) {
				IList l = (IList)Activator.CreateInstance (v.GetType ());
				foreach (object e in (IList)v)
					l.Add (CopyValue (e, map));
				return l;
			}
			// Any other value, a [Serializable] class instance included, is shared by reference
			// between original and copy, where Unity's Instantiate gives the copy its own instance
			// of such serialized data.
			return v;
		}
	}

	[AttributeUsage (AttributeTargets.Field)]
	public class SerializeField : Attribute { }

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component> ();
		internal bool asset, keep;
		bool selfActive = true;
		public int layer;
		public string tag = "Untagged";

		public GameObject () : this ("New Game Object") { }
		public GameObject (string name) : this (name, false) { }
		internal GameObject (string name, bool bare)
		{
			this.name = name;
			Engine.objects.Add (this);
			AddComponent (typeof(Transform));
		}

		public Transform transform { get { return (Transform)components [0]; } }
		public GameObject gameObject { get { return this; } }

		internal bool inScene { get { return !transform.root.gameObject.asset; } }

		public bool activeSelf {
			get { return selfActive; }
			internal set { selfActive = value; }
		}
		public bool activeInHierarchy {
			get { return selfActive && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}
		public bool active {
			get { return activeInHierarchy; }
			set { SetActive (value); }
		}
		public void SetActive (bool value)
		{
			if (selfActive == value)
				return;
			selfActive = value;
			Refresh ();
		}
		public void SetActiveRecursively (bool value)
		{
			foreach (Transform t in transform.GetComponentsInChildren<Transform> (true))
				t.gameObject.selfActive = value;
			Refresh ();
		}

		// Runs Awake / OnEnable / OnDisable on this tree as its active state now says.
		internal void Refresh (bool withChildren = true)
		{
			if (destroyed)
				return;
			bool live = activeInHierarchy && inScene;
			foreach (Component c in components.ToArray ()) {
				Behaviour b = c as Behaviour;
				if (b != null)
					b.Refresh (live);
			}
			if (withChildren)
				foreach (Transform child in transform.children.ToArray ())
					child.gameObject.Refresh ();
		}

		public bool CompareTag (string t) { return tag == t; }

		public T AddComponent<T> () where T : Component { return (T)AddComponent (typeof(T)); }
		public Component AddComponent (Type type)
		{
			foreach (RequireComponent r in type.GetCustomAttributes (typeof(RequireComponent), true))
				foreach (Type need in new[] { r.m_Type0, r.m_Type1 })
					if (need != null && GetComponent (need) == null)
						AddComponent (need);
			Component c = (Component)Activator.CreateInstance (type, true);
			c.go = this;
			components.Add (c);
			Behaviour b = c as Behaviour;
			if (b != null)
				b.Refresh (activeInHierarchy && inScene);
			return c;
		}

		public T GetComponent<T> () { return (T)(object)GetComponent (typeof(T)); }
		public Component GetComponent (Type type)
		{
			foreach (Component c in components)
				if (type.IsInstanceOfType (c) && !c.destroyed)
					return c;
			return null;
		}
		public Component GetComponent (string type)
		{
			foreach (Component c in components)
				if (c.GetType ().Name == type && !c.destroyed)
					return c;
			return null;
		}
		public T[] GetComponents<T> () { return components.Where (c => c is T && !c.destroyed).Cast<T> ().ToArray (); }
		public Component[] GetComponents (Type type) { return components.Where (c => type.IsInstanceOfType (c) && !c.destroyed).ToArray (); }

		public T GetComponentInChildren<T> () { return GetComponentsInChildren<T> (false).FirstOrDefault (); }
		public Component GetComponentInChildren (Type type) { return (Component)GetComponentsInChildren (type, false).FirstOrDefault (); }
		public T[] GetComponentsInChildren<T> () { return GetComponentsInChildren<T> (false); }
		public T[] GetComponentsInChildren<T> (bool includeInactive) { return GetComponentsInChildren (typeof(T), includeInactive).Cast<T> ().ToArray (); }
		public Component[] GetComponentsInChildren (Type type) { return GetComponentsInChildren (type, false); }
		public Component[] GetComponentsInChildren (Type type, bool includeInactive)
		{
			var list = new List<Component> ();
			Collect (type, includeInactive, list);
			return list.ToArray ();
		}
		void Collect (Type type, bool includeInactive, List<Component> list)
		{
			if (!includeInactive && !activeInHierarchy)
				return;
			list.AddRange (GetComponents (type));
			foreach (Transform child in transform.children)
				child.gameObject.Collect (type, includeInactive, list);
		}

		public static GameObject Find (string name)
		{
			foreach (GameObject go in Engine.objects)
				if (go.activeInHierarchy && go.inScene && !go.destroyed) {
					if (!name.Contains ("/") && go.name == name)
						return go;
					if (name.Contains ("/") && go.transform.parent == null) {
						string path = name.TrimStart ('/');
						int cut = path.IndexOf ('/');
						if (path.Substring (0, cut) == go.name) {
							Transform t = go.transform.Find (path.Substring (cut + 1));
							if (t != null && t.gameObject.activeInHierarchy)
								return t.gameObject;
						}
					}
				}
			return null;
		}
		public static GameObject FindWithTag (string tag) { return FindGameObjectsWithTag (tag).FirstOrDefault (); }
		public static GameObject FindGameObjectWithTag (string tag) { return FindWithTag (tag); }
		public static GameObject[] FindGameObjectsWithTag (string tag)
		{
			// A tag that is not defined gives an empty array here, unlike Unity, which throws.
			return Engine.objects.Where (go => go.tag == tag && go.activeInHierarchy && go.inScene && !go.destroyed).ToArray ();
		}

		public void SendMessage (string method) { SendMessage (method, null, SendMessageOptions.RequireReceiver); }
		public void SendMessage (string method, object value) { SendMessage (method, value, SendMessageOptions.RequireReceiver); }
		public void SendMessage (string method, SendMessageOptions options) { SendMessage (method, null, options); }
		public void SendMessage (string method, object value, SendMessageOptions options)
		{
			if (!Messages.Send (this, method, value) && options == SendMessageOptions.RequireReceiver)
				Debug.LogError ("SendMessage " + method + " has no receiver!");
		}
		public void BroadcastMessage (string method) { BroadcastMessage (method, null, SendMessageOptions.RequireReceiver); }
		public void BroadcastMessage (string method, object value) { BroadcastMessage (method, value, SendMessageOptions.RequireReceiver); }
		public void BroadcastMessage (string method, SendMessageOptions options) { BroadcastMessage (method, null, options); }
		public void BroadcastMessage (string method, object value, SendMessageOptions options)
		{
			bool any = false;
			foreach (Transform t in transform.GetComponentsInChildren<Transform> ())
				any |= Messages.Send (t.gameObject, method, value);
			if (!any && options == SendMessageOptions.RequireReceiver)
				Debug.LogError ("BroadcastMessage " + method + " has no receiver!");
		}
		/// <summary>
		/// The options argument is ignored, so nothing is logged when no script receives the
		/// message, unlike Unity, which logs an error under RequireReceiver.
		/// </summary>
		public void SendMessageUpwards (string method, SendMessageOptions options)
		{
			for (Transform t = transform; t != null; t = t.parent)
				Messages.Send (t.gameObject, method, null);
		}

		public Renderer renderer { get { return GetComponent<Renderer> (); } }
		public Collider collider { get { return GetComponent<Collider> (); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody> (); } }
		public Animation animation { get { return GetComponent<Animation> (); } }
		public AudioSource audio { get { return GetComponent<AudioSource> (); } }
		public Camera camera { get { return GetComponent<Camera> (); } }
		public ParticleSystem particleSystem { get { return GetComponent<ParticleSystem> (); } }

		internal override void DestroyNow ()
		{
			if (destroyed)
				return;
			foreach (Transform child in transform.children.ToArray ())
				child.gameObject.DestroyNow ();
			foreach (Component c in components.ToArray ())
				if (!(c is Transform))
					c.DestroyNow ();
			destroyed = transform.destroyed = true;
			Transform p = transform.parentT;
			if (p != null)
				p.children.Remove (transform);
			Engine.objects.Remove (this);
		}
	}

	// Finds and calls a named method on a GameObject's scripts, private ones included. An exception the method throws
	// is logged and the caller goes on, as in Unity.
	static class Messages
	{
		static readonly Dictionary<KeyValuePair<Type, string>, MethodInfo> cache = new Dictionary<KeyValuePair<Type, string>, MethodInfo> ();

		internal static MethodInfo Find (Type type, string name)
		{
			var key = new KeyValuePair<Type, string> (type, name);
			MethodInfo m;
			if (!cache.TryGetValue (key, out m)) {
				for (Type t = type; t != null && m == null; t = t.BaseType)
					m = t.GetMethods (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
						.Where (x => x.Name == name && x.GetParameters ().Length <= 1).OrderBy (x => x.GetParameters ().Length).FirstOrDefault ();
				cache [key] = m;
			}
			return m;
		}

		internal static object Call (object target, MethodInfo m, object value)
		{
			try {
				return m.Invoke (target, m.GetParameters ().Length == 0 ? null : new[] { value });
			} catch (TargetInvocationException e) {
				Debug.LogException (e.InnerException);
				return null;
			}
		}

		internal static bool Send (GameObject go, string name, object value)
		{
			bool any = false;
			foreach (Component c in go.components.ToArray ()) {
				if (!(c is MonoBehaviour) || c.destroyed)
					continue;
				MethodInfo m = Find (c.GetType (), name);
				if (m == null)
					continue;
				any = true;
				object r = Call (c, m, value);
				if (r is IEnumerator)
					((MonoBehaviour)c).StartCoroutine ((IEnumerator)r);
			}
			return any;
		}
	}

	public class Component : Object
	{
		internal GameObject go;
		public GameObject gameObject { get { return go; } }
		public Transform transform { get { return go.transform; } }
		public override string name { get { return go.name; } set { go.name = value; } }
		public string tag { get { return go.tag; } set { go.tag = value; } }
		public bool CompareTag (string t) { return go.tag == t; }
		public bool active { get { return go.active; } set { go.active = value; } }

		public T GetComponent<T> () { return go.GetComponent<T> (); }
		public Component GetComponent (Type type) { return go.GetComponent (type); }
		public Component GetComponent (string type) { return go.GetComponent (type); }
		public T[] GetComponents<T> () { return go.GetComponents<T> (); }
		public T GetComponentInChildren<T> () { return go.GetComponentInChildren<T> (); }
		public T[] GetComponentsInChildren<T> () { return go.GetComponentsInChildren<T> (); }
		public T[] GetComponentsInChildren<T> (bool includeInactive) { return go.GetComponentsInChildren<T> (includeInactive); }
		public Component[] GetComponentsInChildren (Type type) { return go.GetComponentsInChildren (type); }
		public Component[] GetComponentsInChildren (Type type, bool includeInactive) { return go.GetComponentsInChildren (type, includeInactive); }

		public void SendMessage (string method) { go.SendMessage (method); }
		public void SendMessage (string method, object value) { go.SendMessage (method, value); }
		public void SendMessage (string method, SendMessageOptions options) { go.SendMessage (method, options); }
		public void SendMessage (string method, object value, SendMessageOptions options) { go.SendMessage (method, value, options); }
		public void BroadcastMessage (string method) { go.BroadcastMessage (method); }
		public void BroadcastMessage (string method, object value) { go.BroadcastMessage (method, value); }
		public void BroadcastMessage (string method, SendMessageOptions options) { go.BroadcastMessage (method, options); }
		public void BroadcastMessage (string method, object value, SendMessageOptions options) { go.BroadcastMessage (method, value, options); }

		public Renderer renderer { get { return go.renderer; } }
		public Collider collider { get { return go.collider; } }
		public Rigidbody rigidbody { get { return go.rigidbody; } }
		public Animation animation { get { return go.animation; } }
		public AudioSource audio { get { return go.audio; } }
		public Camera camera { get { return go.camera; } }
		public ParticleSystem particleSystem { get { return go.particleSystem; } }

		internal override void DestroyNow ()
		{
			if (destroyed)
				return;
			if (this is Transform) {
				go.DestroyNow ();
				return;
			}
			Behaviour b = this as Behaviour;
			if (b != null)
				b.Refresh (false, true);
			destroyed = true;
			go.components.Remove (this);
		}
	}

	public class Behaviour : Component
	{
		internal bool enabledField = true;
		internal bool awoken, enabledNow, started;

		public bool enabled {
			get { return enabledField; }
			set {
				enabledField = value;
				Refresh (go.activeInHierarchy && go.inScene);
			}
		}

		internal bool live { get { return enabledNow && !destroyed; } }

		internal void Refresh (bool active, bool destroying = false)
		{
			if (Engine.building && !destroying)
				return;
			if (active && !destroying && !awoken) {
				awoken = true;
				Call ("Awake");
			}
			if (active && enabledField && !destroying && !enabledNow) {
				enabledNow = true;
				Engine.behaviours.Add (this);
				Call ("OnEnable");
			} else if ((!active || !enabledField || destroying) && enabledNow) {
				enabledNow = false;
				Engine.behaviours.Remove (this);
				Call ("OnDisable");
			}
			if (!active && this is MonoBehaviour)
				((MonoBehaviour)this).StopAllCoroutines ();
			if (destroying && awoken)
				Call ("OnDestroy");
		}

		internal virtual void Call (string method)
		{
		}

		internal virtual void Tick ()
		{
		}
	}

	public class Coroutine
	{
		internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator> ();
		internal bool done;
		internal float resumeAt;
		internal Func<bool> waitFor;
		internal int steppedFrame = -1;

		// Runs the routine up to its next yield; the yielded value says when it goes on.
		internal void Step ()
		{
			steppedFrame = Time.frameCount;
			if (waitFor != null && !waitFor () || Time.time < resumeAt)
				return;
			waitFor = null;
			while (stack.Count > 0) {
				IEnumerator top = stack.Peek ();
				bool more;
				try {
					more = top.MoveNext ();
				} catch (Exception e) {
					Debug.LogException (e);
					break;
				}
				if (!more) {
					stack.Pop ();
					continue;
				}
				object y = top.Current;
				if (y is IEnumerator) {
					stack.Push ((IEnumerator)y);
					continue;
				}
				WaitForSeconds w = y as WaitForSeconds;
				if (w != null)
					resumeAt = Time.time + w.seconds;
				Coroutine c = y as Coroutine;
				if (c != null)
					waitFor = () => c.done;
				WWW www = y as WWW;
				if (www != null)
					waitFor = () => www.isDone;
				// Any other yielded value, null included, only ends this step, so the routine goes
				// on at its next Tick; Unity gives special instructions such as WaitForEndOfFrame
				// their own timing, which is not kept here.
				return;
			}
			done = true;
		}
	}

	public class YieldInstruction
	{
	}

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal float seconds;
		public WaitForSeconds (float seconds) { this.seconds = seconds; }
	}

	public class MonoBehaviour : Behaviour
	{
		internal readonly List<Coroutine> coroutines = new List<Coroutine> ();
		internal readonly List<Invocation> invokes = new List<Invocation> ();

		internal override void Call (string method)
		{
			MethodInfo m = Messages.Find (GetType (), method);
			if (m == null || m.GetParameters ().Length != 0)
				return;
			object r = Messages.Call (this, m, null);
			if (r is IEnumerator)
				StartCoroutine ((IEnumerator)r);
		}

		public static void print (object message) { Debug.Log (message); }

		public Coroutine StartCoroutine (IEnumerator routine)
		{
			var c = new Coroutine ();
			if (!go.activeInHierarchy) {
				Debug.LogError ("Coroutine couldn't be started because the game object '" + name + "' is inactive!");
				c.done = true;
				return c;
			}
			c.stack.Push (routine);
			coroutines.Add (c);
			c.Step ();
			return c;
		}
		public Coroutine StartCoroutine (string method) { return StartCoroutine (method, null); }
		public Coroutine StartCoroutine (string method, object value)
		{
			return StartCoroutine ((IEnumerator)Messages.Call (this, Messages.Find (GetType (), method), value));
		}
		public void StopCoroutine (string method)
		{
			foreach (Coroutine c in coroutines)
				if (c.stack.Count > 0 && c.stack.ToArray ().Last ().GetType ().Name.Contains ("<" + method + ">"))
					c.done = true;
		}
		public void StopAllCoroutines ()
		{
			foreach (Coroutine c in coroutines)
				c.done = true;
			coroutines.Clear ();
		}

		/// <summary>
		/// A name the script has no method for is dropped when it comes due, because Call finds
		/// nothing, unlike Unity, which logs an error.
		/// </summary>
		public void Invoke (string method, float time) { invokes.Add (new Invocation { method = method, at = Time.time + time, rate = -1 }); }
		public void InvokeRepeating (string method, float time, float rate) { invokes.Add (new Invocation { method = method, at = Time.time + time, rate = rate }); }
		public void CancelInvoke () { invokes.Clear (); }
		public void CancelInvoke (string method) { invokes.RemoveAll (i => i.method == method); }
		public bool IsInvoking (string method) { return invokes.Any (i => i.method == method); }

		internal override void Tick ()
		{
			foreach (Coroutine c in coroutines.ToArray ())
				if (!c.done && c.steppedFrame != Time.frameCount && !destroyed)
					c.Step ();
			coroutines.RemoveAll (c => c.done);
			foreach (Invocation i in invokes.ToArray ()) {
				if (Time.time < i.at || destroyed || !invokes.Contains (i))
					continue;
				if (i.rate < 0)
					invokes.Remove (i);
				else
					i.at += Math.Max (i.rate, 0.0001f);
				Call (i.method);
			}
		}
	}

	class Invocation
	{
		internal string method;
		internal float at, rate;
	}

	[AttributeUsage (AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : Attribute
	{
		public Type m_Type0, m_Type1;
		public RequireComponent (Type type) { m_Type0 = type; }
		public RequireComponent (Type type, Type type2) { m_Type0 = type; m_Type1 = type2; }
	}

	[AttributeUsage (AttributeTargets.Class)]
	public class AddComponentMenu : Attribute
	{
		/// <summary>
		/// The menu name is ignored; in Unity it only places the script in the editor's component
		/// menu.
		/// </summary>
		public AddComponentMenu (string menuName) { }
	}

	[AttributeUsage (AttributeTargets.Class)]
	public class ExecuteInEditMode : Attribute
	{
	}
}
