// Stand-in for Unity's Transform: local position, rotation and scale composed through the parents.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum Space { World, Self }

	public class Transform : Component, IEnumerable
	{
		internal Transform parentT;
		internal readonly List<Transform> children = new List<Transform> ();
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = Vector3.one;

		public Transform parent {
			get { return parentT; }
			// Setting the parent keeps the world position and rotation by recomputing the local
			// ones, but localScale is left as it was, so the world scale changes under a scaled
			// parent. Unity's parent setter also keeps the world scale.
			set {
				Vector3 p = position;
				Quaternion r = rotation;
				if (parentT != null)
					parentT.children.Remove (this);
				parentT = value;
				if (value != null)
					value.children.Add (this);
				position = p;
				rotation = r;
				go.Refresh ();
			}
		}

		public Transform root { get { return parentT == null ? this : parentT.root; } }
		public int childCount { get { return children.Count; } }
		public int GetChildCount () { return children.Count; }
		public Transform GetChild (int i) { return children [i]; }
		public IEnumerator GetEnumerator () { return children.ToArray ().GetEnumerator (); }
		public bool IsChildOf (Transform p)
		{
			for (Transform t = this; t != null; t = t.parentT)
				if (t == p)
					return true;
			return false;
		}

		// Finds a child by name, or by a path of names split by '/'.
		public Transform Find (string path)
		{
			Transform t = this;
			foreach (string part in path.Split ('/')) {
				Transform next = null;
				foreach (Transform c in t.children)
					if (c.name == part && !c.destroyed) {
						next = c;
						break;
					}
				if (next == null)
					return null;
				t = next;
			}
			return t;
		}
		public Transform FindChild (string path) { return Find (path); }

		public Vector3 position {
			get { return parentT == null ? localPosition : parentT.TransformPoint (localPosition); }
			set { localPosition = parentT == null ? value : parentT.InverseTransformPoint (value); }
		}
		public Quaternion rotation {
			get { return parentT == null ? localRotation : parentT.rotation * localRotation; }
			set { localRotation = parentT == null ? value : Quaternion.Inverse (parentT.rotation) * value; }
		}
		public Vector3 eulerAngles {
			get { return rotation.eulerAngles; }
			set { rotation = Quaternion.Euler (value); }
		}
		public Vector3 localEulerAngles {
			get { return localRotation.eulerAngles; }
			set { localRotation = Quaternion.Euler (value); }
		}
		public Vector3 lossyScale {
			// The scales are multiplied axis by axis with no regard to the parents' rotations.
			// Unity's lossyScale comes from the world matrix, so it differs when a rotated parent
			// is scaled unevenly.
			get { return parentT == null ? localScale : Vector3.Scale (parentT.lossyScale, localScale); }
		}
		public Vector3 forward {
			get { return rotation * Vector3.forward; }
			set { rotation = Quaternion.LookRotation (value); }
		}
		public Vector3 right { get { return rotation * Vector3.right; } }
		public Vector3 up { get { return rotation * Vector3.up; } }

		public Vector3 TransformPoint (Vector3 p)
		{
			Vector3 inParent = localRotation * Vector3.Scale (localScale, p) + localPosition;
			return parentT == null ? inParent : parentT.TransformPoint (inParent);
		}
		public Vector3 InverseTransformPoint (Vector3 p)
		{
			Vector3 inParent = parentT == null ? p : parentT.InverseTransformPoint (p);
			Vector3 v = Quaternion.Inverse (localRotation) * (inParent - localPosition);
			return new Vector3 (v.x / localScale.x, v.y / localScale.y, v.z / localScale.z);
		}
		public Vector3 TransformDirection (Vector3 d) { return rotation * d; }
		public Vector3 InverseTransformDirection (Vector3 d) { return Quaternion.Inverse (rotation) * d; }

		public void Translate (Vector3 v) { Translate (v, Space.Self); }
		public void Translate (Vector3 v, Space space) { position += space == Space.Self ? TransformDirection (v) : v; }
		public void Translate (float x, float y, float z) { Translate (new Vector3 (x, y, z)); }
		public void Translate (float x, float y, float z, Space space) { Translate (new Vector3 (x, y, z), space); }

		public void Rotate (Vector3 euler) { Rotate (euler, Space.Self); }
		public void Rotate (Vector3 euler, Space space)
		{
			if (space == Space.Self)
				localRotation = localRotation * Quaternion.Euler (euler);
			else
				rotation = Quaternion.Euler (euler) * rotation;
		}
		public void Rotate (float x, float y, float z) { Rotate (new Vector3 (x, y, z)); }
		public void Rotate (float x, float y, float z, Space space) { Rotate (new Vector3 (x, y, z), space); }
		public void Rotate (Vector3 axis, float angle) { Rotate (axis, angle, Space.Self); }
		public void Rotate (Vector3 axis, float angle, Space space)
		{
			if (space == Space.Self)
				localRotation = localRotation * Quaternion.AngleAxis (angle, axis);
			else
				rotation = Quaternion.AngleAxis (angle, axis) * rotation;
		}
		public void RotateAround (Vector3 point, Vector3 axis, float angle)
		{
			Quaternion q = Quaternion.AngleAxis (angle, axis);
			position = point + q * (position - point);
			rotation = q * rotation;
		}

		public void LookAt (Transform target) { LookAt (target.position); }
		public void LookAt (Vector3 target) { LookAt (target, Vector3.up); }
		public void LookAt (Vector3 target, Vector3 up)
		{
			if (target != position)
				rotation = Quaternion.LookRotation (target - position, up);
		}
	}
}
