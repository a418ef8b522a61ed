using UnityEngine;

// The older player rigs, which no scene the code loads holds: built into the running scene as a scene load builds
// (fields first, then every script wakes). Only what their scripts bind or load is made.
public static class Rigs
{
	static readonly string[] parts = {
		"spine", "left_thigh", "right_thigh", "left_calf", "right_calf", "left_forearm", "right_forearm", "left_arm",
		"right_arm", "head"
	};

	// The keyboard rig "car" at its start (CarController, BodyController and its body parts), its rag-doll "car2",
	// and a rope (RopeScripte) hanging from "tt" ahead of it, of "RopeItem" pieces and an "EndItem"; the contact pass
	// too, where the scene has none.
	public static CarController Keyboard ()
	{
		CarController car = null;
		Engine.Build (() => {
			GameObject car2 = new GameObject ("car2");
			car2.AddComponent<CarController2> ();
			Skeleton (car2, false);
			Resources.Register ("car2", car2);
			Resources.Register ("RopeItem", RopePiece ("RopeItem").AddComponent<RopeItem> ().gameObject);
			Resources.Register ("EndItem", RopePiece ("EndItem").AddComponent<EndRope> ().gameObject);

			GameObject go = new GameObject ("car");
			go.transform.position = new Vector3 (5, 1.3f, 0);
			go.transform.eulerAngles = new Vector3 (0, 90, 0);
			go.AddComponent<Rigidbody> ();
			Animation a = go.AddComponent<Animation> ();
			foreach (string s in new[] { "movement_await", "movement_run", "movement_retreat" })
				Clip (a, s, WrapMode.Loop);
			Clip (a, "movement_arise");
			Clip (a, "movement_squat_start");
			car = go.AddComponent<CarController> ();
			car.body = Skeleton (go, true);
			BodyController body = go.AddComponent<BodyController> ();
			foreach (string s in parts)
				typeof(BodyController).GetField (s).SetValue (body, car.body.transform.Find (s).gameObject);

			GameObject tt = new GameObject ("tt");
			tt.transform.position = new Vector3 (10, 6, 0);
			tt.AddComponent<Rigidbody> ();
			GameObject rope = new GameObject ("rope");
			rope.AddComponent<LineRenderer> ();
			rope.AddComponent<SceneDeleteTrigger> ();
			RopeScripte r = rope.AddComponent<RopeScripte> ();
			r.tt = tt;
			r.time = 2;
			if (!Object.FindObjectOfType (typeof(Contacts)))
				new GameObject ("Contacts").AddComponent<Contacts> ();
		});
		return car;
	}

	// ThirdPersonController2 "player" above the "platform" at "startPosition" and its rag-doll "leap" (CarController2),
	// built in a low-tier level (there CarController2 mirrors the rider; in a full level it wants ThirdPersonController):
	// the player reads the FingerListenner on the level's GameController.
	public static ThirdPersonController2 Runner ()
	{
		ThirdPersonController2 player = null;
		Engine.Build (() => {
			GameObject platform = new GameObject ("platform");
			platform.layer = 16;
			platform.transform.localScale = new Vector3 (6, 1, 2);
			platform.AddComponent<BoxCollider> ();
			GameObject start = new GameObject ("startPosition");
			start.transform.position = new Vector3 (2, 2, 0);

			GameObject go = new GameObject ("player");
			go.transform.position = start.transform.position;
			Animation a = go.AddComponent<Animation> ();
			go.AddComponent<LegAnimator> ();
			player = go.AddComponent<ThirdPersonController2> ();
			player.idleAnimation = Clip (a, "idle");
			player.walkAnimation = Clip (a, "walk");
			player.runAnimation = Clip (a, "run");
			player.jumpPoseAnimation = Clip (a, "jump");
			player.crouchAnimation = Clip (a, "crouch");
			player.ariseAnimation = Clip (a, "arise");
			player.ariseAnimation2 = Clip (a, "arise2");
			player.backAnimation = Clip (a, "back");
			player.body = Skeleton (go, false).transform;
			player.startPosition = start.transform;
			player.f = GameObject.Find ("GameController");
			player.leap = new GameObject ("leap");
			player.leap.AddComponent<CarController2> ().root = go;
			Skeleton (player.leap, false);
		});
		return player;
	}

	// The hips "Bip001" (seen through its renderer) with the body parts under it, each with a collider if asked.
	static GameObject Skeleton (GameObject root, bool colliders)
	{
		GameObject hips = new GameObject ("Bip001");
		hips.transform.parent = root.transform;
		hips.transform.localPosition = Vector3.zero;
		hips.AddComponent<SkinnedMeshRenderer> ();
		foreach (string s in parts) {
			GameObject part = new GameObject (s);
			part.transform.parent = hips.transform;
			part.transform.localPosition = Vector3.zero;
			if (colliders)
				part.AddComponent<CapsuleCollider> ();
		}
		return hips;
	}

	// A piece of rope: a body jointed to the one before it.
	static GameObject RopePiece (string name)
	{
		GameObject go = new GameObject (name);
		go.AddComponent<Rigidbody> ();
		go.AddComponent<CharacterJoint> ();
		go.AddComponent<SphereCollider> ();
		return go;
	}

	static AnimationClip Clip (Animation animation, string name, WrapMode mode = WrapMode.Once)
	{
		return Prefabs.Clip (animation, name, mode, 1);
	}
}
