/*
 * Forwards NGUI drag and press events from a child object to the nearest AbsUIGallery above it,
 * which is looked up on the first event.
 */
using UnityEngine;

public class UIGalleryItem : MonoBehaviour
{
	public AbsUIGallery uiGallery;
	private void CheckGallery ()
	{
		if (uiGallery == null) {
			uiGallery = NGUITools.FindInParents<AbsUIGallery > (gameObject);
		}
	}

	void OnDrag (Vector2 delta)
	{
		CheckGallery ();
		uiGallery.OnDrag (delta);
	}
	
	public void OnPress (bool pressed)
	{
		CheckGallery ();
		uiGallery.OnPress (pressed);
	}
}
