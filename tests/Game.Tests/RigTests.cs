/*
 * Builds the older player rigs in running scenes through Rigs, then drives them with held keys,
 * keys, holds and frames. The keyboard rig runs in Main with its rope and rag-doll, and
 * ThirdPersonController2 runs in Playing_low. Keyboard keeps its rig in the car field for the test
 * that follows; Runner returns its runner after 15 frames, standing on its platform.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// The older rigs (job 35), built by the host: the keyboard rig with its rope and rag-doll into the Main scene, and
// ThirdPersonController2 on a platform into a low-tier level.
public class RigTests : GameTest
{
	CarController car;

	void Keyboard ()
	{
		Launch ();
		car = Rigs.Keyboard ();
		Host.Frames (1);
	}

	ThirdPersonController2 Runner ()
	{
		Launch ("Playing_low");
		ThirdPersonController2 p = Rigs.Runner ();
		Host.Frames (15);
		return p;
	}

	[Fact]
	public void KeyboardRigRunsWithTheArrowKeys ()
	{
		Keyboard ();
		Input.Press ("RightArrow");
		Host.Frames (30);
		// Thirty frames on RightArrow carry the rig to x = 8 with the run clip; 15 on LeftArrow
		// back it to 7 with the retreat clip. With no key it stays there and plays the await clip.
		Assert.Equal (8, car.transform.position.x, 3);
		Assert.True (car.animation.IsPlaying ("movement_run"));
		Input.Release ("RightArrow");
		Input.Press ("LeftArrow");
		Host.Frames (15);
		Assert.Equal (7, car.transform.position.x, 3);
		Assert.True (car.animation.IsPlaying ("movement_retreat"));
		Input.Release ("LeftArrow");
		Host.Frames (5);
		Assert.Equal (7, car.transform.position.x, 3);
		Assert.True (car.animation.IsPlaying ("movement_await"));
	}

	[Fact]
	public void AHitTurnsTheKeyboardRigIntoItsRagdoll ()
	{
		Keyboard ();
		Host.Key ("LeftAlt");
		// LeftAlt spawns the rag-doll car2(Clone), rooted at the rig, and swaps which body is
		// drawn.
		GameObject leap = Host.Find ("car2(Clone)");
		Assert.Same (car.gameObject, leap.GetComponent<CarController2> ().root);
		Assert.False (car.body.renderer.enabled);
		Assert.True (leap.transform.Find ("Bip001").renderer.enabled);
		// The rag-doll falls, as its bodies would, and the rig goes with it; the keys no longer move it.
		leap.transform.position += Vector3.down;
		Input.Press ("RightArrow");
		Host.Frames (10);
		Assert.Equal (leap.transform.position, car.transform.position);
		Assert.Equal (0.3f, car.transform.position.y, 3);
	}

	[Fact]
	public void KeyboardRigCatchesTheRopeSwingsAndLetsGo ()
	{
		Keyboard ();
		Transform rope = Host.Find ("rope").transform;
		GameObject end = rope.GetChild (49).gameObject;
		// The rig runs into the sweep of the rope's end, which a body part meets.
		Input.Press ("RightArrow");
		Host.Frames (20);
		Input.Release ("RightArrow");
		// The wait stops on withRope. From then on, for 60 frames, the rig follows the rope's last
		// link, x within 0.11 and y to three places.
		for (int i = 0; i < 60 && !car.withRope; i++)
			Host.Frames (1);
		for (int i = 0; i < 60; i++) {
			Host.Frames (1);
			Assert.Equal (end.transform.position.x, car.transform.position.x, 0.11f);
			Assert.Equal (end.transform.position.y, car.transform.position.y, 3);
		}
		// LeftControl lets go, and the rig carries on 3 further along x over 30 frames.
		Host.Key ("LeftControl");
		float x = car.transform.position.x;
		Host.Frames (30);
		Assert.Equal (x + 3, car.transform.position.x, 3);
	}

	[Fact]
	public void RunnerRunsOffThePlatformAndRespawnsAtTheStart ()
	{
		ThirdPersonController2 p = Runner ();
		Assert.Equal (1.5f, p.transform.position.y, 3);
		Assert.Equal (6, p.platform.transform.localScale.x);
		// A steering finger held and swiped right: the runner heads along -x.
		Host.Hold (200, 240, 300, 240);
		Host.Frames (25);
		Assert.InRange (p.transform.position.x, -1.5f, 0);
		Assert.Equal (1, p.animation ["run"].weight);
		// Once the runner has fallen below -8, one more frame puts it at the respawn point (2, 2,
		// 0) with no platform.
		for (int i = 0; i < 200 && p.transform.position.y > -8; i++)
			Host.Frames (1);
		Host.Frames (1);
		Assert.Equal (new Vector3 (2, 2, 0), p.transform.position);
		Assert.Null (p.platform);
	}

	[Fact]
	public void RunnersWithoutTheirAnimationOrAClipStillStandJumpAndRespawn ()
	{
		ThirdPersonController2 p = Runner (), bare = null, walkless = null;
		// Two copies are built in the scene, one without its Animation component and one without a
		// walk clip; both still jump above 3 and respawn.
		Engine.Build (() => {
			bare = ((GameObject)Object.Instantiate (p.gameObject)).GetComponent<ThirdPersonController2> ();
			Object.DestroyImmediate (bare.animation);
			walkless = ((GameObject)Object.Instantiate (p.gameObject)).GetComponent<ThirdPersonController2> ();
			walkless.walkAnimation = null;
		});
		Host.Frames (5);
		Host.Key ("Jump");
		Host.Frames (10);
		Assert.True (bare.transform.position.y > 3 && walkless.transform.position.y > 3);
		Host.Hold (200, 240, 300, 240);
		for (int i = 0; i < 200 && bare.transform.position.y > -8; i++)
			Host.Frames (1);
		Host.Frames (1);
		Assert.Equal (new Vector3 (2, 2, 0), bare.transform.position);
		Assert.Equal (new Vector3 (2, 2, 0), walkless.transform.position);
	}

	[Fact]
	public void KeyboardRigBelowTheGroundGoesDownOnce ()
	{
		Keyboard ();
		// Sinking the rig 2 below its place makes one rag-doll within two frames, and a later
		// LeftAlt adds no second one.
		car.transform.position += Vector3.down * 2;
		Host.Frames (2);
		Assert.Single (Host.FindAll ("car2(Clone)"));
		Host.Key ("LeftAlt");
		Assert.Single (Host.FindAll ("car2(Clone)"));
	}

	[Fact]
	public void RopeHangsInAChainAndItsEndSweepsThreeEitherSide ()
	{
		Keyboard ();
		Transform rope = Host.Find ("rope").transform;
		Assert.Equal (50, rope.childCount);
		Assert.True (rope.GetChild (0).rigidbody.isKinematic);
		// The first of the 50 links is kinematic and jointed to tt, and each further link is
		// jointed to the one before, forming a chain.
		Assert.Same (Host.Find ("tt").rigidbody, rope.GetChild (0).GetComponent<Joint> ().connectedBody);
		for (int i = 1; i < 50; i++)
			Assert.Same (rope.GetChild (i - 1).rigidbody, rope.GetChild (i).GetComponent<Joint> ().connectedBody);
		Transform end = rope.GetChild (49);
		float min = 99, max = -99;
		// Over 150 frames the last link's x ranges from about 7 to 13, and the line renderer's
		// last point follows it.
		for (int i = 0; i < 150; i++) {
			Host.Frames (1);
			min = Mathf.Min (min, end.position.x);
			max = Mathf.Max (max, end.position.x);
		}
		Assert.InRange (min, 6.9f, 7);
		Assert.InRange (max, 13, 13.1f);
		Assert.Equal (end.position, rope.GetComponent<LineRenderer> ().positions [49]);
	}

	[Fact]
	public void RunnerJumpsThreeUpFromTheGroundOnly ()
	{
		ThirdPersonController2 p = Runner ();
		// A jump from y = 1.5 peaks between 4.5 and 4.8. Jump held again at frame 20, in the air,
		// adds nothing, and the runner lands back at 1.5.
		Host.Key ("Jump");
		float top = 0;
		for (int i = 0; i < 40; i++) {
			Host.Frames (1);
			top = Mathf.Max (top, p.transform.position.y);
			if (i == 20)
				Input.Press ("Jump");
		}
		Input.Release ("Jump");
		Host.Frames (5);
		Assert.InRange (top, 4.5f, 4.8f);
		Assert.Equal (1.5f, p.transform.position.y, 3);
	}
}
