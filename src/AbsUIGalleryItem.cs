/*
 * Base for a gallery page: the gallery calls Init once, then sets RelativePosition and calls
 * Refresh on every scroll. It reads RelativeSize to decide when to wrap the page.
 */
using Jalrinor.Components;
using UnityEngine;

public abstract class AbsUIGalleryItem : MonoBehaviour
{
	public AbsUIGallery uiGallery;
	public abstract void Refresh ();

	public abstract void Init (AbsUIGallery uiGallery);
	
	virtual public Vector2 RelativePosition {
		get;
		set;
	}
	
	virtual public Vector2 RelativeSize {
		get;
		set;
	}
}
