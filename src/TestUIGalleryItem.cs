/*
 * Gallery page that moves a UIAnchor on its icon. RelativePosition reads and writes the anchor's
 * relative offset, and RelativeSize reports the icon's stretch size as captured in Awake, which
 * the gallery uses to decide wrapping. Awake must run before Init and before any positioning, and
 * Refresh does nothing.
 */
using Jalrinor.Components;
using UnityEngine;

public class TestUIGalleryItem : AbsUIGalleryItem
{
	protected float scale;
	public GameObject icon;
	public UIStretchScale iconScale;
	public UIAnchor iconAnchor;

	virtual public void Awake ()
	{
		if (icon == null) {
			icon = gameObject;
		}
		iconScale = new UIStretchScale ();
		iconScale.uiStretch = ComponentHelper.Get<UIStretch > (icon);
		iconScale.origSize = iconScale.uiStretch.relativeSize;
	}
	
	public override void Init (AbsUIGallery uiGallery)
	{
		// Anchors the icon to the gallery object using the gallery's camera.
		iconAnchor = ComponentHelper.Get<UIAnchor > (icon);
		iconAnchor.uiCamera = uiGallery.uiAnchor.uiCamera;
		iconAnchor.container = uiGallery.gameObject;
	}
	
	public override void Refresh ()
	{
	}
	
	override public Vector2 RelativePosition {
		get {
			return iconAnchor.relativeOffset;
		}
		set {
			iconAnchor.relativeOffset = value;
		}
	}

	override public Vector2 RelativeSize {
		get {
			return iconScale.origSize;
		}
		set {
			iconScale.origSize = value;
		}
	}

	public class UIStretchScale
	{
		public Vector2 origSize;
		public UIStretch uiStretch;
		public void Scale (float scale)
		{
			// Sets the stretch size to the size captured in Awake multiplied by the given factor.
			uiStretch.relativeSize = origSize * scale;
		}
	}
}
