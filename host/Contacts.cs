// The host's part of the physics engine in the playing scenes and wherever the keyboard rig is built (the engine
// stand-in has no simulation): each frame the player's rag-doll bones (the colliders BodyTrigger2 is on) and the
// keyboard rig's body parts (BodyTrigger's, themselves triggers) send the contact messages a real engine would. A
// collider that a bone begins to touch gets OnTriggerEnter if either is a trigger; a bone that begins or ends touching
// another collider gets OnCollisionEnter / OnCollisionExit, and so does that collider. The contact is the middle of
// the overlap, its normal the axis of least overlap, pointing at the one that gets the message. Made before
// GameController, so this runs ahead of the rag-doll's LateUpdate, which reads the hit in the same frame.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class Contacts : MonoBehaviour
{
	HashSet<Collider> inside = new HashSet<Collider> ();
	HashSet<KeyValuePair<Collider, Collider>> touching = new HashSet<KeyValuePair<Collider, Collider>> ();

	void LateUpdate ()
	{
		Collider[] bones = FindObjectsOfType (typeof(BodyTrigger2)).Concat (FindObjectsOfType (typeof(BodyTrigger))).Select (b => ((Component)b).collider).Where (c => c != null && c.enabled).ToArray ();
		var triggers = new HashSet<Collider> ();
		var pairs = new HashSet<KeyValuePair<Collider, Collider>> ();
		foreach (Collider c in FindObjectsOfType (typeof(Collider)))
			foreach (Collider b in bones)
				if (c.enabled && c.transform.root != b.transform.root && b.bounds.Intersects (c.bounds)) {
					if (!c.isTrigger && !b.isTrigger)
						pairs.Add (new KeyValuePair<Collider, Collider> (b, c));
					else if (triggers.Add (c) && !inside.Contains (c))
						c.SendMessage ("OnTriggerEnter", b, SendMessageOptions.DontRequireReceiver);
				}
		foreach (var p in pairs.Where (p => !touching.Contains (p)))
			Touch (p.Key, p.Value, "OnCollisionEnter");
		foreach (var p in touching.Where (p => !pairs.Contains (p) && p.Key && p.Value))
			Touch (p.Key, p.Value, "OnCollisionExit");
		inside = triggers;
		touching = pairs;
	}

	static void Touch (Collider a, Collider b, string message)
	{
		a.SendMessage (message, Contact (a, b), SendMessageOptions.DontRequireReceiver);
		b.SendMessage (message, Contact (b, a), SendMessageOptions.DontRequireReceiver);
	}

	// The collision as the receiver a sees it, with b the other collider.
	static Collision Contact (Collider a, Collider b)
	{
		Bounds x = a.bounds, y = b.bounds;
		Vector3 d = x.center - y.center, normal = Vector3.zero, point = Vector3.zero;
		int axis = 0;
		float least = float.MaxValue;
		for (int i = 0; i < 3; i++) {
			point [i] = (Mathf.Max (x.min [i], y.min [i]) + Mathf.Min (x.max [i], y.max [i])) / 2;
			float overlap = x.extents [i] + y.extents [i] - Mathf.Abs (d [i]);
			if (overlap < least) {
				least = overlap;
				axis = i;
			}
		}
		normal [axis] = d [axis] < 0 ? -1 : 1;
		return new Collision { collider = b, contacts = new[] { new ContactPoint { point = point, normal = normal, thisCollider = a, otherCollider = b } } };
	}
}
