// Stand-in for Unity's physics: colliders with bounds, raycasts against those bounds, and bodies and joints that
// hold their values. There is no simulation: collision and trigger messages are sent by the host or a test, but for
// the ground a CharacterController's Move lands on.
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public enum CollisionFlags { None = 0, Sides = 1, Above = 2, Below = 4, CollidedSides = 1, CollidedAbove = 2, CollidedBelow = 4 }
	public enum ForceMode { Force, Impulse, VelocityChange, Acceleration }

	public class Collider : Component
	{
		bool on = true;
		public bool isTrigger;
		public bool enabled { get { return on; } set { on = value; } }
		public Rigidbody attachedRigidbody { get { return GetComponent<Rigidbody> (); } }

		internal virtual Vector3 localCenter { get { return Vector3.zero; } }
		internal virtual Vector3 localSize { get { return Vector3.one; } }

		// World bounds of the local box, through the transform's rotation and scale.
		public Bounds bounds {
			get {
				Vector3 c = transform.TransformPoint (localCenter), e = Vector3.Scale (localSize, transform.lossyScale) / 2;
				Quaternion r = transform.rotation;
				Vector3 ext = Vector3.zero;
				foreach (Vector3 axis in new[] { Vector3.right * e.x, Vector3.up * e.y, Vector3.forward * e.z }) {
					Vector3 w = r * axis;
					ext += new Vector3 (Mathf.Abs (w.x), Mathf.Abs (w.y), Mathf.Abs (w.z));
				}
				return new Bounds (c, ext * 2);
			}
		}
	}

	public class BoxCollider : Collider
	{
		public Vector3 center, size = Vector3.one;
		internal override Vector3 localCenter { get { return center; } }
		internal override Vector3 localSize { get { return size; } }
	}

	public class SphereCollider : Collider
	{
		public Vector3 center;
		public float radius = 0.5f;
		internal override Vector3 localCenter { get { return center; } }
		internal override Vector3 localSize { get { return Vector3.one * radius * 2; } }
	}

	public class CapsuleCollider : Collider
	{
		public Vector3 center;
		public float radius = 0.5f, height = 2;
		internal override Vector3 localCenter { get { return center; } }
		internal override Vector3 localSize { get { return new Vector3 (radius * 2, height, radius * 2); } }
	}

	/// <summary>
	/// Has no mesh: bounds and raycasts use the base class's unit box at the transform, where Unity
	/// uses the assigned mesh.
	/// </summary>
	public class MeshCollider : Collider
	{
	}

	public class CharacterController : Collider
	{
		public Vector3 center;
		public float radius = 0.5f, height = 2;
		public CollisionFlags collisionFlags;
		public Vector3 velocity;
		internal override Vector3 localCenter { get { return center; } }
		internal override Vector3 localSize { get { return new Vector3 (radius * 2, height, radius * 2); } }
		public bool isGrounded { get { return (collisionFlags & CollisionFlags.Below) != 0; } }

		// Moves the transform by the motion. A move that does not rise stops on the top of the highest solid collider
		// below that it reaches or rests on (flags Below), and the mover's scripts get OnControllerColliderHit; nothing
		// else stops it.
		public CollisionFlags Move (Vector3 motion)
		{
			Bounds b = bounds;
			Collider ground = null;
			float top = float.MinValue, skin = 0.01f;
			foreach (Collider c in Object.FindObjectsOfType (typeof(Collider)).Cast<Collider> ()) {
				Bounds o = c.bounds;
				if (motion.y > 0 || c.gameObject == gameObject || !c.enabled || c.isTrigger || o.max.y <= top
					|| o.max.y > b.min.y + skin || o.max.y < b.min.y + motion.y - skin
					|| b.min.x + motion.x >= o.max.x || b.max.x + motion.x <= o.min.x || b.min.z + motion.z >= o.max.z || b.max.z + motion.z <= o.min.z)
					continue;
				ground = c;
				top = o.max.y;
			}
			Vector3 move = motion;
			if (ground != null)
				move.y = top - b.min.y;
			transform.position += move;
			velocity = Time.deltaTime > 0 ? move / Time.deltaTime : Vector3.zero;
			collisionFlags = ground != null ? CollisionFlags.Below : CollisionFlags.None;
			if (ground != null) {
				// The contact is always reported at the ground's top under the mover's centre with
				// an upward normal, not at the real contact point Unity gives.
				var hit = new ControllerColliderHit { controller = this, collider = ground, normal = Vector3.up, moveDirection = motion.normalized };
				hit.point = new Vector3 (bounds.center.x, top, bounds.center.z);
				foreach (Component s in gameObject.components.ToArray ()) {
					MethodInfo m = s is MonoBehaviour ? Messages.Find (s.GetType (), "OnControllerColliderHit") : null;
					// Unity calls only a handler that takes a ControllerColliderHit.
					if (m != null && m.GetParameters ().Length == 1 && m.GetParameters () [0].ParameterType == typeof(ControllerColliderHit))
						Messages.Call (s, m, hit);
				}
			}
			return collisionFlags;
		}
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity, angularVelocity;
		public bool isKinematic, useGravity = true, freezeRotation;
		public float mass = 1, drag, angularDrag = 0.05f;
		public Vector3 position { get { return transform.position; } set { transform.position = value; } }
		public void AddForce (Vector3 force) { AddForce (force, ForceMode.Force); }
		public void AddForce (Vector3 force, ForceMode mode)
		{
			if (!isKinematic)
				velocity += mode == ForceMode.Impulse ? force / mass : mode == ForceMode.VelocityChange ? force : force / mass * Time.deltaTime;
		}
	}

	public class Joint : Component
	{
		public Rigidbody connectedBody;
	}

	public class CharacterJoint : Joint
	{
	}

	public class FixedJoint : Joint
	{
	}

	public class HingeJoint : Joint
	{
	}

	public struct RaycastHit
	{
		public Vector3 point, normal;
		public float distance;
		public Collider collider;
		public Transform transform { get { return collider == null ? null : collider.transform; } }
		public Rigidbody rigidbody { get { return collider == null ? null : collider.attachedRigidbody; } }
	}

	public struct ContactPoint
	{
		public Vector3 point, normal;
		public Collider thisCollider, otherCollider;
	}

	public class Collision
	{
		public Collider collider;
		public ContactPoint[] contacts = new ContactPoint[0];
		public Vector3 relativeVelocity;
		public GameObject gameObject { get { return collider.gameObject; } }
		public Transform transform { get { return collider.transform; } }
		public Rigidbody rigidbody { get { return collider.attachedRigidbody; } }
	}

	public class ControllerColliderHit
	{
		public CharacterController controller;
		public Collider collider;
		public Vector3 point, normal, moveDirection;
		public GameObject gameObject { get { return collider.gameObject; } }
		public Transform transform { get { return collider.transform; } }
	}

	public static class Physics
	{
		public const int DefaultRaycastLayers = ~4;

		// The nearest active collider whose bounds the ray enters within the distance, on the layers of the mask.
		public static bool Raycast (Ray ray, out RaycastHit hit, float distance, int layerMask)
		{
			hit = new RaycastHit ();
			float best = float.MaxValue;
			foreach (Collider c in Object.FindObjectsOfType (typeof(Collider)).Cast<Collider> ()) {
				float d;
				if (!c.enabled || (layerMask & (1 << c.gameObject.layer)) == 0)
					continue;
				// As in Unity, a collider that holds the ray's origin is not hit.
				Bounds b = c.bounds;
				if (b.Contains (ray.origin) || !b.IntersectRay (ray, out d) || d > distance || d >= best)
					continue;
				best = d;
				// The normal of the face the ray enters by: the slab it enters last (an edge is not a slope).
				Vector3 n = Vector3.zero;
				int axis = 0;
				float entry = float.MinValue;
				for (int i = 0; i < 3; i++)
					if (Mathf.Abs (ray.direction [i]) > 1e-8f && ((ray.direction [i] > 0 ? b.min [i] : b.max [i]) - ray.origin [i]) / ray.direction [i] > entry) {
						entry = ((ray.direction [i] > 0 ? b.min [i] : b.max [i]) - ray.origin [i]) / ray.direction [i];
						axis = i;
					}
				n [axis] = ray.direction [axis] > 0 ? -1 : 1;
				hit = new RaycastHit { point = ray.GetPoint (d), normal = n, distance = d, collider = c };
			}
			return hit.collider != null;
		}

		public static bool Raycast (Ray ray, out RaycastHit hit, float distance) { return Raycast (ray, out hit, distance, DefaultRaycastLayers); }
		public static bool Raycast (Ray ray, float distance, int layerMask)
		{
			RaycastHit hit;
			return Raycast (ray, out hit, distance, layerMask);
		}
		public static bool Raycast (Vector3 origin, Vector3 direction, out RaycastHit hit, float distance, int layerMask)
		{
			return Raycast (new Ray (origin, direction), out hit, distance, layerMask);
		}
		public static bool Raycast (Vector3 origin, Vector3 direction, out RaycastHit hit, float distance)
		{
			return Raycast (new Ray (origin, direction), out hit, distance, DefaultRaycastLayers);
		}
		public static bool Raycast (Vector3 origin, Vector3 direction, float distance, int layerMask)
		{
			RaycastHit hit;
			return Raycast (new Ray (origin, direction), out hit, distance, layerMask);
		}
		public static bool Raycast (Vector3 origin, Vector3 direction, float distance)
		{
			return Raycast (origin, direction, distance, DefaultRaycastLayers);
		}
	}
}
