/*
 * Each UI component is built on bare objects, driven by frames or sent messages, and its fields
 * are read back. The gallery tests share one paged panel that BuildGallery puts in the gallery
 * field. Settle and Drag step that panel, and the tween checks go through Near's tolerance.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

// The UI helpers (job 36), each on a small object of its own: no scene the code loads holds them.
public class UIHelperTests : GameTest
{
	/// <summary>
	/// The child is attached through transform.parent, so the panel's components can find it among
	/// their children.
	/// </summary>
	static GameObject Child (string name, GameObject parent)
	{
		GameObject go = new GameObject (name);
		go.transform.parent = parent.transform;
		return go;
	}

	/// <summary>
	/// Each pair may differ by less than 0.001; the message names the index and both values, so a
	/// failure points to the exact field.
	/// </summary>
	static void Near (float[] expected, params float[] actual)
	{
		Assert.Equal (expected.Length, actual.Length);
		for (int i = 0; i < expected.Length; i++)
			Assert.True (Mathf.Abs (expected [i] - actual [i]) < 1e-3f, "value " + i + ": " + actual [i] + " not " + expected [i]);
	}

	/// <summary>
	/// BuildGallery sets this, and Settle, onPageChange and the assertions all read it.
	/// </summary>
	AbsUIGallery gallery;

	/// <summary>
	/// Sixty frames are treated as enough for any scroll to finish before the page index is read.
	/// </summary>
	int Settle ()
	{
		Host.Frames (60);
		return gallery.currentIndex;
	}

	/// <summary>
	/// The press, drag and release messages arrive in the order a real touch would send them, so
	/// the drag's end can pick the page.
	/// </summary>
	void Drag (string page, Vector2 by)
	{
		GameObject go = Host.Find (page);
		go.SendMessage ("OnPress", true);
		go.SendMessage ("OnDrag", by);
		go.SendMessage ("OnPress", false);
	}

	// Four pages on a panel, paged along the axis.
	void BuildGallery (Vector3 axis)
	{
		// The whole hierarchy is built inside one Engine.Build call, so the gallery sees all four
		// pages once it runs.
		Engine.Build (() => {
			GameObject panel = new GameObject ("panel");
			panel.AddComponent<UIPanel> ();
			for (int i = 0; i < 4; i++) {
				GameObject page = Child ("page" + i, panel);
				page.AddComponent<TestUIGalleryItem> ();
				// Both item components go on every page before the gallery is added.
				page.AddComponent<UIGalleryItem> ();
			}
			gallery = panel.AddComponent<AbsUIGallery> ();
			// A single zero offset together with a unit gap along the axis leaves the current page
			// at the origin and its neighbours one unit away.
			gallery.displayOffset = new List<Vector3> { Vector3.zero };
			gallery.itemGap = axis;
			gallery.scrollScale = axis;
			gallery.scrollSpeed = axis * 10;
		});
	}

	[Fact]
	public void TheGalleryPagesOnByNextLastGotoAndDragAndGoesAround ()
	{
		Launch ();
		BuildGallery (Vector3.right);
		var told = new List<int> ();
		// Raw page numbers are recorded before any wrap: Next from 0 gives 1, Last gives 0, Last
		// again gives -1 (shown as page 3), and Next from 3 gives 4 (shown as page 0).
		gallery.onPageChange += told.Add;
		Host.Frames (1);
		gallery.Next ();
		Assert.Equal (1, Settle ());
		// With itemGap of one unit to the right, the page before the current one sits at -1 on x.
		Assert.Equal (Vector2.zero, gallery.galleryItems [1].RelativePosition);
		Assert.Equal (new Vector2 (-1, 0), gallery.galleryItems [0].RelativePosition);
		gallery.Last ();
		Assert.Equal (0, Settle ());
		gallery.Last ();
		Assert.Equal (3, Settle ());
		gallery.Next ();
		Assert.Equal (0, Settle ());
		Assert.Equal (new[] { 1, 0, -1, 4 }, told);
		gallery.Goto (2);
		Assert.Equal (2, gallery.currentIndex);
		// A 300-unit drag to the left moves on from page 2 to 3; the same drag to the right goes
		// back.
		Drag ("page2", new Vector2 (-300, 0));
		Assert.Equal (3, Settle ());
		Drag ("page3", new Vector2 (300, 0));
		Assert.Equal (2, Settle ());
	}

	[Fact]
	public void AVerticalGalleryKeepsItsLastPageAfterADragAndPagesOn ()
	{
		Launch ();
		BuildGallery (Vector3.up);
		Host.Frames (1);
		gallery.Goto (3);
		// A 10-unit drag on the last page is too short to change page, so page 3 stays at the
		// origin.
		Drag ("page3", new Vector2 (0, 10));
		Assert.Equal (3, Settle ());
		Assert.Equal (Vector2.zero, gallery.galleryItems [3].RelativePosition);
		gallery.Next ();
		Assert.Equal (0, Settle ());
		Assert.Equal (Vector2.zero, gallery.galleryItems [0].RelativePosition);
		gallery.Next ();
		Assert.Equal (1, Settle ());
	}

	// The stand-in's scroll view leaves the last drag point at the origin; the drag's end brings the nearest item there.
	[Fact]
	public void TheGallerySnapsTheNearestItemToTheDragsEnd ()
	{
		Launch ();
		GameObject view = new GameObject ("gallery");
		foreach (float x in new[] { 30f, 200f })
			Child ("item", view).AddComponent<UIDragScrollView> ().transform.position = new Vector3 (x, 0, 0);
		Gallery gallery = view.AddComponent<Gallery> ();
		Host.Frames (1);
		gallery.onDragFinished ();
		Assert.Equal (Vector3.zero, view.transform.GetChild (0).position);
	}

	[Fact]
	public void TweensMoveTheirTargetsWithTimeAndStop ()
	{
		Launch ();
		GameObject cam = null, ui = null;
		UISprite shown = null, hidden = null;
		Engine.Build (() => {
			cam = new GameObject ("camera");
			cam.AddComponent<BoxCollider> ().size = new Vector3 (2, 4, 1);
			cam.AddComponent<BlurEffect> ();
			TweenCameraScale scale = cam.AddComponent<TweenCameraScale> ();
			scale.from = 1;
			scale.to = 0.5f;
			cam.AddComponent<TweenCameraPosition> ().to = new Vector3 (1, 1, 0);
			TweenBlurEffect blur = cam.AddComponent<TweenBlurEffect> ();
			blur.toIterations = 4;
			blur.toBlurSpread = 1;
			ui = new GameObject ("ui");
			ui.AddComponent<UIStretch> ();
			ui.AddComponent<UIAnchor> ().runOnlyOnce = false;
			TweenStretch stretch = ui.AddComponent<TweenStretch> ();
			stretch.from = Vector2.one;
			stretch.to = new Vector2 (2, 3);
			ui.AddComponent<TweenAnchor> ().to = new Vector2 (1, 0);
			shown = ui.AddComponent<UISprite> ();
			hidden = Child ("back", ui).AddComponent<UISprite> ();
			TweenSprite sprite = ui.AddComponent<TweenSprite> ();
			sprite.target = shown;
			sprite.from = "a";
			sprite.to = "b";
			TweenAlphas alphas = ui.AddComponent<TweenAlphas> ();
			alphas.dur = 1;
			alphas.alpha1 = new List<UISprite> { shown };
			alphas.alpha2 = new List<UISprite> { hidden };
		});
		// Twelve frames give a midway state; 24 more let every tween finish.
		Host.Frames (12);
		Near (new[] { 1.25f, -0.8f, -1.6f, 1, 1.4f, 1.8f, 0.4f, 0.6f, 0.4f }, cam.camera.orthographicSize, cam.transform.localPosition.x,
			cam.transform.localPosition.y, cam.GetComponent<BlurEffect> ().iterations, ui.GetComponent<UIStretch> ().relativeSize.x,
			ui.GetComponent<UIStretch> ().relativeSize.y, ui.GetComponent<UIAnchor> ().relativeOffset.x, shown.alpha, hidden.alpha);
		// The sprite name doesn't change midway; only at the end does it switch from "a" to "b".
		Assert.Equal ("a", shown.spriteName);
		Host.Frames (24);
		Near (new[] { 2, -2, -4, 4, 1, 2, 3, 1, 0.2f, 0.8f }, cam.camera.orthographicSize, cam.transform.localPosition.x,
			cam.transform.localPosition.y, cam.GetComponent<BlurEffect> ().iterations, cam.GetComponent<BlurEffect> ().blurSpread,
			ui.GetComponent<UIStretch> ().relativeSize.x, ui.GetComponent<UIStretch> ().relativeSize.y,
			ui.GetComponent<UIAnchor> ().relativeOffset.x, shown.alpha, hidden.alpha);
		Assert.Equal ("b", shown.spriteName);
		// A finished blur tween turns the blur effect off, and the stretch tween turns itself off.
		Assert.False (cam.GetComponent<BlurEffect> ().enabled);
		Assert.False (ui.GetComponent<TweenStretch> ().enabled);
	}

	[Fact]
	public void APressedButtonSwellsAndShrinksBackOnRelease ()
	{
		Launch ();
		GameObject button = new GameObject ("button");
		UIStretch size = button.AddComponent<UIStretch> ();
		size.relativeSize = new Vector2 (0.5f, 0.25f);
		TweenStretchRelative tween = button.AddComponent<TweenStretchRelative> ();
		tween.to = new Vector2 (1.2f, 1.2f);
		tween.from = Vector2.one;
		tween.duration = 0.2f;
		// The tween starts disabled, so nothing grows until OnPress arrives.
		tween.enabled = false;
		button.AddComponent<ButtonTweenStretchRelative> ();
		button.SendMessage ("OnPress", true);
		Host.Frames (3);
		// Midway the factor is 1.1: 0.5 × 1.1 = 0.55 and 0.25 × 1.1 = 0.275; at the full 1.2 it is
		// 0.6 and 0.3.
		Near (new[] { 0.55f, 0.275f }, size.relativeSize.x, size.relativeSize.y);
		Host.Frames (10);
		Near (new[] { 0.6f, 0.3f }, size.relativeSize.x, size.relativeSize.y);
		button.SendMessage ("OnPress", false);
		Host.Frames (10);
		Near (new[] { 0.5f, 0.25f }, size.relativeSize.x, size.relativeSize.y);
	}

	[Fact]
	public void TheStretcherScalesTheDesignedSizeByTheNarrowerSideOfTheScreen ()
	{
		Launch ();
		// With width 1600, the design width of 400 gives 400 / 1600 = 0.25; a height of 240 giving
		// 0.5 means a screen height of 480.
		Screen.width = 1600;
		try {
			UIStretcher stretcher = new GameObject ("panel").AddComponent<UIStretcher> ();
			stretcher.width = 400;
			stretcher.height = 240;
			stretcher.Scale = true;
			Near (new[] { 0.25f, 0.5f }, stretcher.uiStretch.relativeSize.x, stretcher.uiStretch.relativeSize.y);
		} finally {
			// The width is set back to 800 even when an assertion fails, so later tests see the
			// usual screen.
			Screen.width = 800;
		}
	}

	[Fact]
	public void TheDeathFadeClearsInASecondAndEndsTheDeath ()
	{
		Launch ();
		GameObject holder = new GameObject ("game");
		// The holder is inactive, so the GameController is only there to have player_die read and
		// changed.
		holder.SetActive (false);
		GameController game = holder.AddComponent<GameController> ();
		GameObject black = new GameObject ("black");
		UISprite sprite = black.AddComponent<UISprite> ();
		// FadeOut is added while black is inactive, so its game field is set before the object
		// activates.
		black.SetActive (false);
		black.AddComponent<FadeOut> ().game = game;
		black.SetActive (true);
		Host.Frames (15);
		// Alpha is halfway after 15 frames and 0 after 32, with player_die cleared only at the
		// end.
		Near (new[] { 0.5f }, sprite.alpha);
		Assert.True (game.player_die);
		Host.Frames (17);
		Near (new[] { 0f }, sprite.alpha);
		Assert.False (game.player_die);
		Assert.False (black.GetComponent<FadeOut> ().enabled);
	}

	[Fact]
	public void AMovedWidgetIsShownAgainOnItsThirdFrame ()
	{
		Launch ();
		UISprite sprite = new GameObject ("moved").AddComponent<UISprite> ();
		sprite.gameObject.AddComponent<PositionChange> ();
		// Adding PositionChange hides the sprite at once; it shows again on the third frame, and
		// then PositionChange turns itself off.
		Assert.False (sprite.enabled);
		Host.Frames (2);
		Assert.False (sprite.enabled);
		Host.Frames (1);
		Assert.True (sprite.enabled);
		Assert.False (sprite.GetComponent<PositionChange> ().enabled);
	}
}
