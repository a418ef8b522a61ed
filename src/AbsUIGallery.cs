/*
 * Keeps a list of page items in a looping horizontal or vertical strip driven by one scroll
 * position measured in screen pixels. Drags and scroll calls all pass through ScrollBy, which
 * scales the delta and wraps the position around the strip length. It then derives the current
 * page and places every item relative to the viewport, moving items that fall off one side over to
 * the other. On release, OnPress picks a target page and ScrollTo(int) starts the ScrollByC
 * coroutine, which eases toward that page frame by frame and then rounds item positions. Awake
 * copies anchor and stretch settings from the enclosing panel, and the first Update lays out the
 * items once.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Jalrinor.Components;
using Jalrinor.Maths;
using Jalrinor.UI;
using UnityEngine;

public class AbsUIGallery : MonoBehaviour, IUIScroller, IUIPage
{
	/// <summary>
	/// Optional; when set it is refreshed after every ScrollBy.
	/// </summary>
	public IUIIndicator indicator;
	public UIPanel uiPanel;
	public UIAnchor uiAnchor;
	public UIStretch uiStretch;
	/// <summary>
	/// Recomputed by every ScrollBy from scrollPosition and reduced modulo PageCount.
	/// </summary>
	public int currentIndex;
	/// <summary>
	/// Pixel offset of the strip; one page spans itemGap.x * Width() horizontally, and ScrollBy
	/// wraps it by EdgeX and EdgeY.
	/// </summary>
	public Vector2 scrollPosition = new Vector3 (-1, 0);
	/// <summary>
	/// Multiplies every incoming delta, so a zero component freezes that axis; a positive y
	/// switches page snapping in OnPress and Offset to the vertical axis.
	/// </summary>
	public Vector3 scrollScale = Vector3.one;
	/// <summary>
	/// Per-second Lerp factor used by ScrollByC; larger values settle faster.
	/// </summary>
	public Vector3 scrollSpeed = Vector3.one;
	public bool loop = true;
	/// <summary>
	/// Spacing of slots in viewport units: before wrapping, item i sits at i * itemGap.
	/// </summary>
	public Vector3 itemGap = new Vector3 (1, 0, 0);
	/// <summary>
	/// Per-slot extra offsets blended by Offset; it needs at least one entry.
	/// </summary>
	public List<Vector3> displayOffset;
	protected Vector3 position;
	public List<AbsUIGalleryItem> galleryItems;
	/// <summary>
	/// Sum of scaled deltas since the last press; its x sign tells OnPress which way the user
	/// swiped.
	/// </summary>
	public Vector2 pressPosition;
	/// <summary>
	/// Page that was current when the press began; used as the reference for a swipe.
	/// </summary>
	public int pressIndex;
	public delegate void OnPageChange (int newPageIndex);
	public event OnPageChange onPageChange;
	/// <summary>
	/// Makes Update run the one-time layout on the first frame only.
	/// </summary>
	private bool first = true;
	
	void Awake ()
	{
		// Runs in Awake so that uiStretch is assigned before Width() or Height() is called.
		InitPanel ();
	}
	
	void Update ()
	{
		// Layout waits for the first Update so the items' own Awake, which sets up their stretch
		// data, has already run. OnDrag then moves the strip one scaled pixel, which triggers a
		// full positioning pass.
		if (first) {
			first = false;
			InitItems ();
			OnDrag (new Vector2 (-1, 0));
		}
	}

	/// <summary>
	/// 初始化画板和各项锚点.
	/// </summary>
	void InitPanel ()
	{
		if (uiPanel == null) {
			// Falls back to the nearest UIPanel among the parents.
			uiPanel = NGUITools.FindInParents<UIPanel > (gameObject);
		}
		
		// The gallery takes the panel's camera, container, side, offset, style and size so that it
		// covers the same screen area as the panel.
		UIAnchor uiP = ComponentHelper.Get<UIAnchor > (uiPanel.gameObject);
		UIStretch uiS = ComponentHelper.Get<UIStretch > (uiPanel.gameObject);
		
		uiAnchor = ComponentHelper.Get<UIAnchor > (gameObject);
		uiStretch = ComponentHelper.Get<UIStretch > (gameObject);
		uiAnchor.uiCamera = uiP.uiCamera;
		uiStretch.uiCamera = uiS.uiCamera;
		uiAnchor.container = uiP.container;
		uiStretch.container = uiS.container;
		uiAnchor.side = uiP.side;
		uiAnchor.relativeOffset = uiP.relativeOffset;
		uiStretch.style = uiS.style;
		uiStretch.relativeSize = uiS.relativeSize;
		
		// When no items are assigned, they are collected from the children that are currently
		// active.
		if (galleryItems == null || galleryItems.Count == 0) {
			galleryItems = new List<AbsUIGalleryItem > (GetComponentsInChildren<AbsUIGalleryItem > ());
		}
	}
	
	/// <summary>
	/// Inits the items.
	/// </summary>
	public void InitItems ()
	{
		// Item i is placed at slot i, except the last item, which goes to slot -1 so it shows just
		// before the first. For example, with 4 items and a gap of (1,0) the slots are 0, 1, 2 and
		// -1. Init runs before RelativePosition is set because an item's position setter can
		// depend on state created in Init.
		for (int i = 0,len = galleryItems.Count; i < len; i++) {
			AbsUIGalleryItem guiGalleryItem = galleryItems [i];
			guiGalleryItem.uiGallery = this;
			float xOffset = i * itemGap.x;
			float yOffset = i * itemGap.y;
			if (i == galleryItems.Count - 1) {
				xOffset = -1 * itemGap.x;
				yOffset = -1 * itemGap.y;
			}
			
			guiGalleryItem.Init (this);
			guiGalleryItem.uiGallery = this;
			guiGalleryItem.RelativePosition = new Vector2 (xOffset, yOffset);;
			guiGalleryItem.Refresh ();
		}
	}

	/// <summary>
	/// Add the specified item.
	/// </summary>
	public void Add (AbsUIGalleryItem item)
	{
		// Duplicates are ignored, and nothing is initialised or laid out here; InitItems does
		// that.
		if (galleryItems == null) {
			galleryItems = new List<AbsUIGalleryItem > ();
		}
		if (!galleryItems.Contains (item)) {
			galleryItems.Add (item);
		}
	}
	
	/// <summary>
	/// 响应按下事件.
	/// </summary>
	public void OnPress (bool pressed)
	{
		// On release, the accumulated drag chooses between going back a page, going forward a
		// page, or snapping to the nearest page.
		if (!pressed) {
			if (pressPosition.x < -itemGap.x * .1f) {
				Vector2 vectorXY = scrollPosition;
				// Close to the wrap edge (more than EdgeX minus half a page), the position is
				// measured from the start so that the nearest index does not come out as
				// PageCount.
				vectorXY.x = scrollPosition.x > EdgeX () - .5f * itemGap.x * Width () ? scrollPosition.x - EdgeX () : scrollPosition.x;
				vectorXY.y = scrollPosition.y > EdgeY () - .5f * itemGap.y * Height () ? scrollPosition.y - EdgeY () : scrollPosition.y;
				// Truncating after adding 0.5 rounds to the nearest page.
				int nearest = (int)(vectorXY.x / (itemGap.x * Width ()) + .5f);
				if (scrollScale.y > 0) {
					nearest = (int)(vectorXY.y / (itemGap.y * Height ()) + .5f);
				}
				int last = pressIndex - 1 < 0 ? pressIndex - 1 + galleryItems.Count : pressIndex - 1;
				// The target is at least one page before pressIndex; when the press began on page
				// 0, -1 is passed straight through and ScrollTo(int) measures it against the cycle
				// edges.
				ScrollTo (pressIndex - 1 < 0 ? pressIndex - 1 : Mathf.Min (nearest, last));
			} else if (pressPosition.x > itemGap.x * .1f) {
				Vector2 vectorXY = scrollPosition;
				vectorXY.x = scrollPosition.x > EdgeX () - .5f * itemGap.x * Width () ? scrollPosition.x - EdgeX () : scrollPosition.x;
				vectorXY.y = scrollPosition.y > EdgeY () - .5f * itemGap.y * Height () ? scrollPosition.y - EdgeY () : scrollPosition.y;
				// Subtracting 0.5 before truncating rounds down, and Max ensures the target is at
				// least one page after pressIndex.
				int nearest = (int)(vectorXY.x / (itemGap.x * Width ()) - .5f);
				if (scrollScale.y > 0) {
					nearest = (int)(vectorXY.y / (itemGap.y * Height ()) - .5f);
				}
				ScrollTo (Mathf.Max (nearest, pressIndex + 1));
			} else {
				ScrollToNearest ();
			}
		} else {
			// At press time, the drag accumulator is reset and the starting page is recorded.
			pressPosition = Vector2.zero;
			pressIndex = currentIndex;
			StopAllCoroutines ();
		}
	}

	/// <summary>
	/// Raises the drag event.
	/// </summary>
	public void OnDrag (Vector2 delta)
	{
		// x is negated so that content follows the finger horizontally.
		ScrollBy (new Vector2 (-delta.x, delta.y));
	}

	/// <summary>
	/// 水平滚动.
	/// </summary>
	/// <param name="delta">滚动距离(相对长度).</param>
	public void ScrollByX (float delta)
	{
		ScrollBy (new Vector2 (delta, 0));
	}
	
	/// <summary>
	/// 垂直滚动.
	/// </summary>
	/// <param name="delta">滚动距离(相对长度).</param>
	public void ScrollByY (float delta)
	{
		ScrollBy (new Vector2 (0, delta));
	}

	/// <summary>
	/// Scrolls the by.
	/// </summary>
	/// <param name="delta">Delta.</param>
	public void ScrollBy (Vector2 delta)
	{
		// Scaling happens before accumulating, so pressPosition and scrollPosition are always in
		// scaled pixels.
		delta.Scale (scrollScale);
		pressPosition += delta;
		scrollPosition += delta;
		if (scrollPosition.x >= EdgeX () - Width () * itemGap.x + itemGap.x * .1f && currentIndex == 0 && MathHelper.Equal (delta.x,
		                                                                                                                   0f,
		                                                                                                                   .1f)) {
		} else {
			// Wraps x into roughly [-0.1 * gap, EdgeX + 0.1 * gap). For example, with Width 800, 4
			// items and a gap of 1, EdgeX is 3201 and 3250 becomes 49.
			if (scrollPosition.x >= EdgeX () + itemGap.x * .1f) {
				scrollPosition.x -= EdgeX ();
			} else if (scrollPosition.x < -itemGap.x * .1f) {
				scrollPosition.x += EdgeX ();
			}
		}
		
		if (scrollPosition.y >= EdgeY () - Height () * itemGap.y + itemGap.y * .1f && currentIndex == 0 && MathHelper.Equal (delta.y,
		                                                                                                                     0f,
		                                                                                                                     .1f)) {
		} else {
			if (scrollPosition.y >= EdgeY () + itemGap.y * .1f) {
				scrollPosition.y -= EdgeY ();
			} else if (scrollPosition.y < -itemGap.y * .1f) {
				scrollPosition.y += EdgeY ();
			}
		}
		
		//计算当前页Index.
		float axisIndex = RelativeScrollPosition ().x;
		float gap = itemGap.x;
		if (scrollScale.y > 0) {
			axisIndex = RelativeScrollPosition ().y;
			gap = itemGap.y;
		}
		// The relative position is taken in page units; a negative value is shifted up by one full
		// cycle and then rounded. For example, 2.6 with a gap of 1 gives page 3.
		currentIndex = (int)((axisIndex >= 0 ? axisIndex : axisIndex + gap * PageCount ()) / gap + .5f);
		// The zero-page guard avoids taking a modulo by zero.
		currentIndex = PageCount () == 0 ? currentIndex : currentIndex % PageCount ();
		{
			//计算每个子Item位置.
			for (var i = 0; i < galleryItems.Count; i++) {
				try {
					var galleryItem = galleryItems [i];
					Vector2 relativePosition = RelativeScrollPosition ();
					position.x = (i * itemGap.x - relativePosition.x);
					position.y = (i * itemGap.y - relativePosition.y);
					{
						// An item whose near edge lies more than half a viewport to the right is
						// moved one full cycle left, and the reverse. For example, with 4 items
						// and a relative scroll of 0.2, item 3 sits at 2.8; with size 1, 2.3 >
						// 0.5, so it moves to -1.2.
						int redIndex = i;
						if (scrollScale.x > 0) {
							if (position.x - galleryItem.RelativeSize.x / 2f > .5) {
								redIndex = i - galleryItems.Count;
							} else if (position.x + galleryItem.RelativeSize.x / 2f < -.5) {
								redIndex = i + galleryItems.Count;
							}
						} else {
							if (position.y - galleryItem.RelativeSize.y / 2f > .5) {
								redIndex = i - galleryItems.Count;
							} else if (position.y + galleryItem.RelativeSize.y / 2f < -.5) {
								redIndex = i + galleryItems.Count;
							}
						}
						position.x = (redIndex * itemGap.x - relativePosition.x);
						position.y = (redIndex * itemGap.y - relativePosition.y);
					}
					// Adds the display offset interpolated for the item's fractional slot.
					position = Offset (position, displayOffset);
					position.y = -position.y;
					galleryItem.RelativePosition = position;
					galleryItem.Refresh ();
				}
				catch (Exception e) {
					// An item that throws is logged and skipped, so the remaining items are still
					// placed.
					Dev.Log.E (e);
				}
			}
		}
		if (GetIndicator () != null) {
			GetIndicator ().Refresh ();
		}
	}
	
	/// <summary>
	/// 滚动到指定的相对位置.
	/// </summary>
	/// <returns>The by c.</returns>
	/// <param name="delta">Target.</param>
	public IEnumerator ScrollByC (Vector2 delta, Action callback)
	{
		// The target is fixed once at the start; after that only the remaining distance changes.
		Vector2 scroll = delta;
		scroll.Scale (scrollScale);
		
		Vector2 target = scrollPosition + scroll;
		while (scroll.x != 0f || scroll.y != 0f) {
			// Each frame the remaining distance shrinks by a factor of speed * deltaTime, giving
			// an ease-out. For example, speed 10 at 0.016 s removes 16% per frame. ScrollTo
			// divides by scrollScale and ScrollBy multiplies again, so the strip lands exactly on
			// target - scroll.
			scroll.x = Mathf.Lerp (scroll.x,
			                       0f,
			                       scrollSpeed.x * Time.deltaTime);
			scroll.y = Mathf.Lerp (scroll.y,
			                       0f,
			                       scrollSpeed.y * Time.deltaTime);
			ScrollTo (target - scroll);
			yield return 0;
			// The loop ends once MathHelper.Equal accepts both remaining components against zero
			// with tolerance 2; callback then snaps item positions.
			if (MathHelper.Equal (scroll.x,
			                      0.0f,
			                      2f) && MathHelper.Equal (scroll.y,
			                                               0.0f,
			                                               2f)) {
				break;
			}
		}
		
		// Runs only when the coroutine finishes on its own.
		pressPosition = Vector2.zero;
		if (callback != null) {
			callback ();
		}
	}
	
	/// <summary>
	/// 水平移动.
	/// </summary>
	public void ScrollToX (float target)
	{
		ScrollTo (new Vector2 (target, 0));
	}

	/// <summary>
	/// 垂直移动.
	/// </summary>
	public void ScrollToY (float target)
	{
		ScrollTo (new Vector2 (0, target));
	}

	/// <summary>
	/// Scrolls to.
	/// </summary>
	/// <param name="target">Target.</param>
	public void ScrollTo (Vector2 target)
	{
		Vector2 delta = target - scrollPosition;
		// A zero scale is treated as 1 in the division, but ScrollBy's multiplication still leaves
		// that axis unmoved.
		ScrollBy (new Vector2 (delta.x / (scrollScale.x != 0 ? scrollScale.x : 1), delta.y / (scrollScale.y != 0 ? scrollScale.y : 1)));
	}
	
	/// <summary>
	/// Scrolls to nearest.
	/// </summary>
	public void ScrollToNearest ()
	{
		if (scrollScale.x > 0) {
			int nearest = (int)(scrollPosition.x / (itemGap.x * Width ()) + .5f);
			// nearest is an int, so this calls the animated ScrollTo(int) overload rather than the
			// Vector2 one.
			ScrollTo (nearest);
		} else {
			int nearest = (int)(scrollPosition.y / (itemGap.y * Height ()) + .5f);
			ScrollTo (nearest);
		}
	}
	
	/// <summary>
	/// Goto page<paramref name="index" />.
	/// </summary>
	public void Goto (int index)
	{
		float x = index * itemGap.x * Width () - scrollPosition.x;
		float y = index * itemGap.y * Height () - scrollPosition.y;
		// Unlike ScrollTo(int), this moves immediately without animation and does not raise
		// onPageChange.
		ScrollBy (new Vector2 (x / (scrollScale.x != 0 ? scrollScale.x : 1), y / (scrollScale.y != 0 ? scrollScale.y : 1)));
	}
	
	/// <summary>
	/// Rounds the relative position of each item.
	/// </summary>
	void callback ()
	{
		var itemCount = galleryItems.Count;
		for (var i = 0; i < itemCount; i++) {
			var guiGalleryItem = galleryItems [i];
			Vector2 offset = guiGalleryItem.RelativePosition;
			// Snaps every item to whole viewport units once an animated scroll has settled.
			guiGalleryItem.RelativePosition = new Vector2 (Mathf.Round (offset.x), Mathf.Round (offset.y));
			guiGalleryItem.Refresh ();
		}
	}
	
	/// <summary>
	/// Scrolls to<paramref name="index" />.
	/// </summary>
	public void ScrollTo (int index)
	{
		Vector2 vectorXY = scrollPosition;
		// The same edge unwrapping as in OnPress, so a position just below EdgeX counts as being
		// near page 0.
		vectorXY.x = scrollPosition.x > EdgeX () - .5f * itemGap.x * Width () ? scrollPosition.x - EdgeX () : scrollPosition.x;
		vectorXY.y = scrollPosition.y > EdgeY () - .5f * itemGap.y * Height () ? scrollPosition.y - EdgeY () : scrollPosition.y;
		// delta and d measure straight to the page, while delta2 and d2 measure around the cycle
		// using EdgeX.
		float delta = index * itemGap.x * Width () - vectorXY.x;
		float d = index * itemGap.y * Height () - vectorXY.y;
		float delta2 = EdgeX () - index * itemGap.x * Width () + vectorXY.x;
		float d2 = EdgeY () - index * itemGap.y * Height () + vectorXY.y;
		float x = Mathf.Abs (delta) > Mathf.Abs (delta2) ? -delta2 : delta;
		float y = Mathf.Abs (d) > Mathf.Abs (d2) ? -d2 : d;
		// A coroutine is started only while the component is enabled and its GameObject is active;
		// otherwise the strip does not move.
		if (enabled && gameObject.active) {
			StopAllCoroutines ();
			StartCoroutine (ScrollByC (new Vector2 (x / (scrollScale.x != 0 ? scrollScale.x : 1), y / (scrollScale.y != 0 ? scrollScale.y : 1)), callback));
		}
		// Listeners receive the index exactly as requested, so Next and Last can report PageCount
		// or -1.
		if (onPageChange != null) {
			onPageChange (index);
		}
	}

	/// <summary>
	/// Offset position with specifed displayOffset.
	/// </summary>
	public Vector3 Offset (Vector3 position, List<Vector3> displayOffset)
	{
		// Converts a position into a fractional index into displayOffset, with the list centred on
		// slot 0. For example, with 3 offsets, a gap of 1 and x = 0.25, the index is 1.25, which
		// blends 75% of offset[1] with 25% of offset[2].
		float index = (position.x + itemGap.x * (displayOffset.Count - 1) / 2f) / itemGap.x;
		if (scrollScale.y > 0) {
			index = (position.y + itemGap.y * (displayOffset.Count - 1) / 2f) / itemGap.y;
		}
		int lower = Mathf.FloorToInt (index);
		int higher = Mathf.CeilToInt (index);
		// For a whole-number index, higher is bumped by one so the weights become 1 and 0.
		if (lower == higher) {
			higher++;
		}
		if (lower >= 0 && lower < displayOffset.Count && higher >= 0 && higher < displayOffset.Count) {
			Vector3 offsetLower = displayOffset [lower];
			Vector3 offsetHigher = displayOffset [higher];
			position.x += offsetLower.x * (higher - index) + offsetHigher.x * (index - lower);
			position.y += offsetLower.y * (higher - index) + offsetHigher.y * (index - lower);
		} else if (lower < 0) {
			Vector3 offsetLower = displayOffset [0];
			position.x += offsetLower.x;
			position.y += offsetLower.y;
		} else if (higher >= displayOffset.Count) {
			Vector3 offsetHigher = displayOffset [displayOffset.Count - 1];
			position.x += offsetHigher.x;
			position.y += offsetHigher.y;
		}
		return position;
	}

	/// <summary>
	/// 相对位置.
	/// </summary>
	public Vector2 RelativeScrollPosition ()
	{
		// Converts pixels into viewport units, the units item positions use.
		return new Vector2 (scrollPosition.x / Width (), scrollPosition.y / Height ());
	}

	/// <summary>
	/// Width this instance.
	/// </summary>
	public float Width ()
	{
		// Gallery width in pixels: the screen width times the stretch's relative width.
		return Screen.width * uiStretch.relativeSize.x;
	}

	/// <summary>
	/// Height this instance.
	/// </summary>
	public float Height ()
	{
		return Screen.height * uiStretch.relativeSize.y;
	}

	/// <summary>
	/// Edges the x.
	/// </summary>
	public float EdgeX ()
	{
		// Pixel length of one full cycle of pages.
		return Width () * galleryItems.Count * itemGap.x + 1;
	}
	
	/// <summary>
	/// Edges the y.
	/// </summary>
	public float EdgeY ()
	{
		return Height () * galleryItems.Count * itemGap.y + 1;
	}

	/// <summary>
	/// Next this instance.
	/// </summary>
	public void Next ()
	{
		// Can pass PageCount; ScrollTo(int) receives it unchanged.
		ScrollTo (currentIndex + 1);
	}
	
	/// <summary>
	/// Last this instance.
	/// </summary>
	public void Last ()
	{
		ScrollTo (currentIndex - 1);
	}
	
	/// <summary>
	/// 获取滚动区域总页数.
	/// </summary>
	public int PageCount ()
	{
		return galleryItems.Count;
	}
 
	/// <summary>
	/// 获取当前页索引.
	/// </summary>
	public int CurrentPage ()
	{
		return currentIndex;
	}

	/// <summary>
	/// Gets the indicator.
	/// </summary>
	public IUIIndicator GetIndicator ()
	{
		return indicator;
	}

	public void SetIndicator (IUIIndicator indicator)
	{
		this.indicator = indicator;
	}
}
