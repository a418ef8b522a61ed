using UnityEngine;

// The blank prefabs the playing scenes load. Per stage: the start "S" (its "start" child is where the player stands),
// the end "E" with its finish line, the background, and ten levels (stage 1: a plain course with a gap to jump;
// stages 2 to 4: a course of the moving pieces). Each piece is a PlatForm over a ground box on layer 16, chained by
// next; a checkpoint and a camera point stand at the start of each. Then the characters with their rag-doll, the
// outfits and the effects.
public static partial class Prefabs
{
	static void Levels ()
	{
		GameObject s = StartPlatform (), e = EndPlatform (), background = Background (), plain = Plain (), pieces = Pieces ();
		for (int i = 1; i <= 4; i++) {
			string dir = "Scenes/" + i + "/";
			Resources.Register (dir + "S", s);
			Resources.Register (dir + "E", e);
			Resources.Register (dir + "Background", background);
			for (int lv = 1; lv <= 10; lv++)
				Resources.Register (dir + "lv_" + lv, i == 1 ? plain : pieces);
		}
	}

	static GameObject Part (string name, GameObject parent, float x = 0, float y = 0, float z = 0)
	{
		GameObject go = new GameObject (name);
		if (parent != null)
			go.transform.parent = parent.transform;
		go.transform.localPosition = new Vector3 (x, y, z);
		return go;
	}

	// A box across the track (4 deep in z unless given).
	static GameObject Box (GameObject go, float x, float y, float width, float height, int layer = 0, bool trigger = false, float depth = 4)
	{
		BoxCollider b = go.AddComponent<BoxCollider> ();
		b.center = new Vector3 (x, y, 0);
		b.size = new Vector3 (width, height, depth);
		b.isTrigger = trigger;
		go.layer = layer;
		return go;
	}

	// A platform from local x `from` to `to` (toward -x): a PlatForm over a half-unit ground box whose top is at y.
	static PlatForm Platform (GameObject parent, string name, float from, float to, float y = 0)
	{
		GameObject p = Part (name, parent, from, y);
		Box (Part ("ground", p), (to - from) / 2, -0.25f, from - to, 0.5f, 16);
		return p.AddComponent<PlatForm> ();
	}

	// A checkpoint (respawn point) and a camera point (the camera's rail) at local x, on ground at y.
	static void Check (GameObject parent, float x, float y = 0)
	{
		Box (Part ("checkpoint", parent, x, y), 0, 1.5f, 0.4f, 3, 0, true).AddComponent<CheckPoint> ();
		Box (Part ("camerapoint", parent, x, y), 0, 1.5f, 0.4f, 3, 0, true).AddComponent<CameraPoint> ();
	}

	static GameObject StartPlatform ()
	{
		GameObject s = Part ("S", null);
		s.AddComponent<Attribute> ().Length = 10;
		Platform (s, "platform", 0, -10, 1);
		Part ("start", s, -2, 1);
		Check (s, -2, 1);
		return s;
	}

	static GameObject EndPlatform ()
	{
		GameObject e = Part ("E", null);
		Platform (e, "platform", 0, -10);
		Check (e, -1);
		Box (Part ("finish", e, -3), 0, 1.5f, 0.4f, 3, 0, true).AddComponent<Goal> ();
		for (int i = 0; i < 2; i++) {
			GameObject firework = Part ("firework", e, -5 - 2 * i, 0, -3);
			firework.AddComponent<MeshRenderer> ();
			firework.AddComponent<ParticleSystem> ();
			firework.AddComponent<FireFlash> ();
		}
		return e;
	}

	// A platform one unit high, a gap of 2.4 (a jump clears it, or the player falls into the water below) and a
	// platform with a star.
	static GameObject Plain ()
	{
		GameObject lv = Part ("lv", null);
		PlatForm a = Platform (lv, "p1", 0, -10, 1), b = Platform (lv, "p2", -12.4f, -24);
		a.next = b;
		b.dropPoint = Part ("drop", b.gameObject).transform;
		b.transform.Find ("ground").gameObject.AddComponent<StandPlatform> ();
		Check (lv, -1, 1);
		Check (lv, -13);
		GameObject star = Box (Part ("star", lv, -18, 1), 0, 0, 0.5f, 0.5f, 0, true);
		star.AddComponent<Pickup> ();
		star.AddComponent<StarShinning> ().speed = 90;
		Attribute at = lv.AddComponent<Attribute> ();
		at.Length = 24;
		at.start = a;
		at.end = b;
		return lv;
	}

	// The moving pieces, each after a checkpoint: a conveyor belt, a lift across a gap, floating blocks that drop when
	// stepped on, an elastic ball two units below a ledge, a swinging ball, a swinging board, a pitfall block that rises, a
	// rocking beam, a windmill with a car and a pole, and a sliding floor. Reset puts each back.
	static GameObject Pieces ()
	{
		GameObject lv = Part ("lv", null);
		PlatForm entry = Platform (lv, "entry", 0, -4), belt = Platform (lv, "conveyor", -4, -10);
		Check (lv, -1);
		Check (lv, -5);
		belt.transform.Find ("ground").gameObject.AddComponent<ConveyerBelt> ().speed = new Vector3 (2, 0, 0);

		PlatForm lift = Platform (lv, "lift", -10, -13);
		movedimian mover = lift.gameObject.AddComponent<movedimian> ();
		mover.speed = new Vector3 (-2.5f, 0, 0);
		mover.wait_time = 1;
		mover.tt = 2;
		lift.gameObject.AddComponent<MovePlatformReset> ();
		lift.isMoving = true;
		Check (lv, -11.5f);

		GameObject floats = Part ("floats", lv, -18);
		PlatForm drop = floats.AddComponent<PlatForm> ();
		for (int i = 0; i < 2; i++) {
			GameObject block = Box (Part ("float" + i, floats, -3 * i), -1.5f, -0.25f, 3, 0.5f, 16);
			block.AddComponent<Rigidbody> ();
			block.AddComponent<FloatPlatform> ();
		}
		Box (Part ("tan", floats, -3, -3), 0, 0, 6, 0.5f).AddComponent<Rigidbody> ();
		floats.AddComponent<FloatPlatformReset> ();
		Check (lv, -19);

		PlatForm ledge = Platform (lv, "ledge", -24, -28);
		GameObject balls = Part ("balls", lv, -28);
		balls.AddComponent<PlatForm> ();
		Box (Part ("ball", balls, -1.5f, -2.5f), 0, 0, 3, 1, 16).AddComponent<ElasticBall> ();
		balls.AddComponent<BallReset> ();
		Check (lv, -25);

		PlatForm swing = Platform (lv, "swing", -31, -36);
		GameObject swinging = Part ("swinging", lv), pivot = Part ("SO_Ball", swinging, -33, 3.5f);
		pivot.AddComponent<SO_Ball> ();
		Box (Part ("ball", pivot, 0, -2.5f), 0, 0, 0.6f, 0.6f, 0, false, 0.6f);
		swinging.AddComponent<So_BallReset> ();
		Check (lv, -31);

		PlatForm board = Platform (lv, "board", -36, -42);
		GameObject boards = Part ("boards", lv), hinge = Part ("SwingBoard", boards, -39, 3);
		hinge.AddComponent<SwingBoard> ().zuo = true;
		Box (Part ("plank", hinge, 0, -1.5f), 0, 0, 0.3f, 2, 0, false, 1);
		boards.AddComponent<SwingBoardReset> ();
		Check (lv, -37);

		PlatForm pit = Platform (lv, "pit", -42, -48);
		GameObject trap = Box (Part ("Pitfall", lv, -45, -1.5f), 0, 0, 1, 1);
		trap.AddComponent<PitfallReset> ();
		trap.GetComponent<Pitfall> ().wt = 1;
		Check (lv, -43);

		GameObject rocker = Part ("beam", lv, -51);
		PlatForm beam = rocker.AddComponent<PlatForm> ();
		Box (Part ("ground", rocker), 0, -0.25f, 6, 0.5f, 16);
		rocker.AddComponent<BalanceBeamReset> ();
		Check (lv, -49);

		PlatForm mill = Platform (lv, "mill", -54, -62);
		GameObject set = Part ("windmill", lv);
		set.AddComponent<Reset> ();
		GameObject wheel = Part ("wheel", set, -57, 1, -2);
		wheel.transform.eulerAngles = new Vector3 (0, 90, 0);
		wheel.AddComponent<zhangai2> ().speed = new Vector3 (0, 0, 0.25f);
		Box (Part ("blade", wheel), 0, 0, 0.3f, 4, 0, false, 0.3f);
		GameObject car = Box (Part ("car", set, -59, 0.5f, 0), 0, 0, 1, 1, 0, false, 1);
		Car drive = car.AddComponent<Car> ();
		drive.speed = new Vector3 (-4, 0, 0);
		drive.end_x = 3;
		drive.wait_time = 1;
		GameObject spark = Part ("spark", set, -59, 1);
		spark.AddComponent<EffectFollow> ().tt = car;
		spark.AddComponent<EffectWithObstacle> ();
		GameObject pole = Part ("pole", set, -61, 0, -2);
		pole.transform.localRotation = Quaternion.Euler (70, 0, 0);
		pole.AddComponent<SwingScript> ().p = set;
		Check (lv, -55);

		PlatForm slide = Platform (lv, "slide", -62, -68);
		GameObject floor = slide.transform.Find ("ground").gameObject;
		floor.AddComponent<Slide> ();
		Car carry = floor.AddComponent<Car> ();
		carry.speed = new Vector3 (-1, 0, 0);
		carry.end_x = 2;
		carry.wait_time = 1;
		slide.gameObject.AddComponent<Reset> ();
		Check (lv, -63);

		PlatForm[] chain = { entry, belt, lift, drop, ledge, swing, board, pit, beam, mill, slide };
		for (int i = 0; i < chain.Length - 1; i++)
			chain [i].next = chain [i + 1];
		Attribute at = lv.AddComponent<Attribute> ();
		at.Length = 68;
		at.start = entry;
		at.end = slide;
		return lv;
	}

	static GameObject Background ()
	{
		GameObject bg = Part ("Background", null);
		GameObject bird = Part ("hawk", bg, -20, 8, -10);
		bird.AddComponent<hawk> ().flyAnimation = Clip (bird.AddComponent<Animation> (), "fly", WrapMode.Default);
		GameObject clock = Part ("clock", bg, -40, 5, -10);
		clock.AddComponent<ParticleSystem> ();
		clock.AddComponent<ClockParticle> ();
		Part ("sun", bg, 0, 20, -30).AddComponent<target> ().tt = bg;
		bg.AddComponent<aaaaa> ();
		bg.AddComponent<testProto> ();
		return bg;
	}

	// A blank clip the animation can play by name.
	internal static AnimationClip Clip (Animation animation, string name, WrapMode mode = WrapMode.Default, float length = 0.5f)
	{
		AnimationClip clip = new AnimationClip ();
		clip.name = name;
		clip.length = length;
		clip.wrapMode = mode;
		animation.AddClip (clip, name);
		return clip;
	}

	// The characters (the same rig for each) and the effects that follow them.
	static void Characters ()
	{
		GameObject high = Character (false), low = Character (true);
		for (int c = 1; c <= 4; c++) {
			Resources.Register ("Character/character_0" + c, high);
			Resources.Register ("Character_low/character_0" + c, low);
		}
		GameObject splash = Part ("Splash", null);
		splash.AddComponent<DestroyInTime> ();
		Resources.Register ("Effects/Splash", splash);
		GameObject star = Part ("Star", null);
		star.AddComponent<follow> ().s = Vector3.up * 2;
		Resources.Register ("Effects/Star", star);
		GameObject shield = Part ("shield", null);
		for (int i = 0; i < 3; i++)
			Part ("shell", shield).AddComponent<MeshRenderer> ();
		shield.AddComponent<follow> ();
		shield.AddComponent<shinning> ();
		Resources.Register ("ItemEffect/2", shield);
	}

	// The rider (ThirdPersonController with the clips it plays, its bones, outfit mesh and booster trail) and its
	// rag-doll (CarController2) whose bones mirror the rider's and carry the colliders and bodies; a calf reaches the
	// ground under the feet.
	static GameObject Character (bool low)
	{
		GameObject root = Part ("character", null), rider = Part ("rider", root), doll = Part ("ragdoll", root);
		GameObject head = null;
		foreach (GameObject top in new[] { rider, doll }) {
			GameObject bip = Bone ("Bip001", top, 1, 0, 0.5f, top == doll);
			GameObject spine = Bone ("Bip001 Spine1", bip, 0.4f, 0, 0.5f, top == doll);
			Bone ("Bip001 L Hand", spine, 0, 0.1f, 0.2f, top == doll);
			Bone ("Bip001 L Calf", bip, -0.7f, 0, 0.64f, top == doll);
			if (top == rider)
				head = Part ("Bip001 Head", spine, 0, 0.5f);
		}
		Part ("mesh", rider).AddComponent<SkinnedMeshRenderer> ();
		head.AddComponent<MeshFilter> ();
		head.AddComponent<MeshRenderer> ();
		Face face = head.AddComponent<Face> ();
		face.left_cheekbone = face.right_cheekbone = face.left_brow = face.right_brow = head.transform;
		Animation a = rider.AddComponent<Animation> ();
		ThirdPersonController player = rider.AddComponent<ThirdPersonController> ();
		if (!low) {
			rider.AddComponent<LegAnimator> ();
			Part ("trail", rider).AddComponent<TrailRenderer> ();
		}
		player.idleAnimation = Clip (a, "idle", WrapMode.Loop);
		player.walkAnimation = Clip (a, "walk", WrapMode.Loop);
		player.runAnimation = Clip (a, "run", WrapMode.Loop);
		player.backAnimation = Clip (a, "back", WrapMode.Loop);
		player.jumpPoseAnimation = Clip (a, "jump", WrapMode.Default);
		player.jumpLandedPoseAnimation = Clip (a, "jump_landed", WrapMode.Default);
		player.jumpStandPoseAnimation = Clip (a, "jump_stand", WrapMode.Default);
		player.runJumpPoseAnimation = Clip (a, "run_jump", WrapMode.Default);
		player.runJumpLandedPoseAnimation = Clip (a, "run_jump_landed", WrapMode.Default);
		player.runJumpStandPoseAnimation = Clip (a, "run_jump_stand", WrapMode.Default);
		player.crouchAnimation = Clip (a, "crouch", WrapMode.Default);
		player.crouchedAnimation = Clip (a, "crouched", WrapMode.Default);
		player.crouchedMovingAnimation = Clip (a, "crouched_moving", WrapMode.Default);
		player.ariseAnimation = Clip (a, "arise", WrapMode.Default);
		player.ariseAnimation2 = Clip (a, "arise2", WrapMode.Default);
		player.runStopAnimation = Clip (a, "run_stop", WrapMode.Default);
		player.grovelAnimation = Clip (a, "grovel", WrapMode.Default);
		player.grovelAriseAnimation = Clip (a, "grovel_arise", WrapMode.Default);
		foreach (string name in new[] { "welcome", "failed", "win", "win_01", "drop", "drop1" })
			Clip (a, name, WrapMode.Default);
		player.body = rider.transform.Find ("Bip001");
		player.head = head.transform;
		CarController2 car = doll.AddComponent<CarController2> ();
		doll.AddComponent<FixedJoint> ();
		car.root = rider;
		player.leap = car;
		return root;
	}

	static GameObject Bone (string name, GameObject parent, float y, float z, float height, bool body)
	{
		GameObject bone = Part (name, parent, 0, y, z);
		if (body) {
			bone.AddComponent<BoxCollider> ().size = new Vector3 (0.3f, height, 0.3f);
			bone.AddComponent<Rigidbody> ();
		}
		return bone;
	}
}
