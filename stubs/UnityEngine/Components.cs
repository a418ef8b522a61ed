// Stand-in for Unity's rendering, camera, animation, audio, particle and GUI types: they hold their values; animations
// and sounds play for their clip's length (a blank clip ends the next frame). Nothing is drawn or heard.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Texture : Object
	{
	}

	public class Texture2D : Texture
	{
	}

	public class Shader : Object
	{
	}

	public class Material : Object
	{
		public Color color = Color.white;
		public Texture mainTexture;
		public Shader shader;
		public Material () { }
		public Material (Material source)
		{
			name = source.name;
			color = source.color;
			mainTexture = source.mainTexture;
			shader = source.shader;
		}
		readonly Dictionary<string, Vector4> vectors = new Dictionary<string, Vector4> ();
		/// <summary>
		/// SetColor ignores the property name and always sets color, unlike Unity, which sets the
		/// named shader property and changes color only for the main colour.
		/// </summary>
		public void SetColor (string property, Color value) { color = value; }
		public void SetVector (string property, Vector4 value) { vectors [property] = value; }
	}

	public class Mesh : Object
	{
		public Vector3[] vertices = new Vector3[0];
	}

	public class MeshFilter : Component
	{
		public Mesh mesh = new Mesh ();
	}

	public class Renderer : Component
	{
		bool on = true;
		Material shared = new Material ();
		bool own;
		public bool enabled { get { return on; } set { on = value; } }
		public Material sharedMaterial { get { return shared; } set { shared = value; own = false; } }
		// Reading material gives this renderer its own copy, as in Unity.
		public Material material {
			get {
				if (!own && shared != null) {
					shared = new Material (shared);
					own = true;
				}
				return shared;
			}
			set { shared = value; own = true; }
		}
	}

	public class MeshRenderer : Renderer
	{
	}

	public class SkinnedMeshRenderer : Renderer
	{
	}

	public class TrailRenderer : Renderer
	{
		public float time;
	}

	public class LineRenderer : Renderer
	{
		public Vector3[] positions = new Vector3[0];
		public void SetVertexCount (int count) { System.Array.Resize (ref positions, count); }
		public void SetPosition (int index, Vector3 position) { positions [index] = position; }
	}

	public class Camera : Behaviour
	{
		public float fieldOfView = 60, orthographicSize = 5, depth;
		public bool orthographic;
		public Color backgroundColor;
		public Rect rect = new Rect (0, 0, 1, 1);

		public static Camera main {
			get { return Object.FindObjectsOfType (typeof(Camera)).Cast<Camera> ().FirstOrDefault (c => c.enabled && c.tag == "MainCamera"); }
		}
		public static Camera mainCamera { get { return main; } }

		// A ray from the camera through a screen point (pixels, origin at the bottom left).
		public Ray ScreenPointToRay (Vector3 p)
		{
			float nx = p.x / Screen.width * 2 - 1, ny = p.y / Screen.height * 2 - 1, aspect = (float)Screen.width / Screen.height;
			if (orthographic) {
				Vector3 o = transform.position + transform.right * nx * orthographicSize * aspect + transform.up * ny * orthographicSize;
				return new Ray (o, transform.forward);
			}
			float tan = Mathf.Sin (fieldOfView * Mathf.Deg2Rad / 2) / Mathf.Cos (fieldOfView * Mathf.Deg2Rad / 2);
			return new Ray (transform.position, transform.forward + transform.right * nx * tan * aspect + transform.up * ny * tan);
		}
	}

	public enum WrapMode { Once = 1, Loop = 2, PingPong = 4, Default = 0, ClampForever = 8, Clamp = 1 }
	public enum PlayMode { StopSameLayer = 0, StopAll = 4 }

	public class AnimationClip : Object
	{
		public float length;
		public WrapMode wrapMode;
	}

	public class AnimationState
	{
		public AnimationClip clip;
		public string name;
		public float speed = 1, weight, time;
		public int layer;
		public bool enabled;
		public WrapMode wrapMode;
		public float length { get { return clip.length; } }
		public float normalizedTime {
			get { return length > 0 ? time / length : 1; }
			set { time = value * length; }
		}
	}

	public class Animation : Behaviour, IEnumerable
	{
		public AnimationClip clip;
		public WrapMode wrapMode;
		public bool playAutomatically = true;
		// Each clip's state, in the order the clips were added.
		public List<AnimationState> states = new List<AnimationState> ();

		public AnimationState this [string name] { get { return states.FirstOrDefault (s => s.name == name); } }
		public IEnumerator GetEnumerator () { return states.GetEnumerator (); }

		public void AddClip (AnimationClip clip, string name)
		{
			states.RemoveAll (s => s.name == name);
			states.Add (new AnimationState { clip = clip, name = name, wrapMode = clip.wrapMode == WrapMode.Default ? wrapMode : clip.wrapMode });
		}

		public bool isPlaying { get { return states.Any (s => s.enabled); } }
		public bool IsPlaying (string name)
		{
			AnimationState s = this [name];
			return s != null && s.enabled;
		}

		public bool Play () { return clip != null && Play (clip.name); }
		public bool Play (string name) { return Play (name, PlayMode.StopSameLayer); }
		public bool Play (string name, PlayMode mode)
		{
			AnimationState s = this [name];
			if (s == null)
				return false;
			foreach (AnimationState o in states)
				if (o != s && (mode == PlayMode.StopAll || o.layer == s.layer)) {
					o.enabled = false;
					o.time = 0;
				}
			if (!s.enabled)
				s.time = 0;
			s.enabled = true;
			s.weight = 1;
			return true;
		}
		public void CrossFade (string name) { Play (name); }
		/// <summary>
		/// Both CrossFade overloads play the clip at once with full weight and ignore any fade
		/// length, unlike Unity, which fades the other states out over time.
		/// </summary>
		public void CrossFade (string name, float fadeLength) { Play (name); }
		/// <summary>
		/// Blend enables the state and sets the target weight at once, ignoring fadeLength, whereas
		/// Unity moves the weight toward the target over that time.
		/// </summary>
		public void Blend (string name, float targetWeight, float fadeLength)
		{
			AnimationState s = this [name];
			if (s != null) {
				s.enabled = true;
				s.weight = targetWeight;
			}
		}
		public void Stop ()
		{
			foreach (AnimationState s in states) {
				s.enabled = false;
				s.time = 0;
			}
		}
		public void Stop (string name)
		{
			AnimationState s = this [name];
			if (s != null) {
				s.enabled = false;
				s.time = 0;
			}
		}
		/// <summary>
		/// Sample does nothing in this stub; in Unity it applies the current state of the enabled
		/// animations to the object.
		/// </summary>
		public void Sample ()
		{
		}

		internal override void Call (string method)
		{
			if (method == "Awake" && clip != null && this [clip.name] == null)
				AddClip (clip, clip.name);
			if (method == "OnEnable" && playAutomatically && clip != null)
				Play (clip.name);
		}

		internal override void Tick ()
		{
			if (!enabledNow)
				return;
			foreach (AnimationState s in states)
				if (s.enabled) {
					s.time += Time.deltaTime * s.speed;
					WrapMode mode = s.wrapMode == WrapMode.Default ? wrapMode : s.wrapMode;
					if (mode != WrapMode.Loop && mode != WrapMode.PingPong && mode != WrapMode.ClampForever && s.time >= s.length) {
						s.enabled = false;
						s.time = 0;
					}
				}
		}
	}

	public class AudioClip : Object
	{
		public float length;
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool loop, mute, playOnAwake = true;
		public float volume = 1, pitch = 1, time;
		bool playing;
		public bool isPlaying { get { return playing; } }
		public void Play ()
		{
			playing = clip != null;
			time = 0;
		}
		public void Stop ()
		{
			playing = false;
			time = 0;
		}
		public void Pause () { playing = false; }
		/// <summary>
		/// Both PlayOneShot overloads do nothing here, unlike Unity, which plays the given clip
		/// once alongside whatever the source is playing.
		/// </summary>
		public void PlayOneShot (AudioClip clip) { }
		public void PlayOneShot (AudioClip clip, float volumeScale) { }

		internal override void Call (string method)
		{
			if (method == "OnEnable" && playOnAwake)
				Play ();
		}

		internal override void Tick ()
		{
			if (!playing || !enabledNow)
				return;
			time += Time.deltaTime;
			if (time >= clip.length && !loop)
				Stop ();
		}
	}

	public class ParticleSystem : Component
	{
		bool playing;
		public Color startColor = Color.white;
		public bool isPlaying { get { return playing; } }
		/// <summary>
		/// Play() starts only this system, unlike Unity, where it also starts the child systems, as
		/// Play(true) does here.
		/// </summary>
		public void Play () { playing = true; }
		public void Play (bool withChildren)
		{
			foreach (ParticleSystem p in withChildren ? GetComponentsInChildren<ParticleSystem> () : new[] { this })
				p.playing = true;
		}
		public void Stop () { playing = false; }
		public void Clear () { }
	}

	// Immediate-mode GUI: nothing is drawn, so no field is edited and no button is pressed.
	public static class GUI
	{
		public static string TextField (Rect r, string text) { return text; }
		public static string PasswordField (Rect r, string password, char mask, int maxLength) { return password; }
		public static string TextArea (Rect r, string text) { return text; }
		public static bool Button (Rect r, string text) { return false; }
		public static void Label (Rect r, string text) { }
	}
}
