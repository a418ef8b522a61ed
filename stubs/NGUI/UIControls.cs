// Stands in for NGUI's event listener, scroll view, slider, draggable camera and button scale (with the maker's added members).
using UnityEngine;

public class UIEventListener : MonoBehaviour
{
	public delegate void ClickHandler (GameObject go);
	public delegate void PressHandler (GameObject go, bool state);
	public delegate void DragHandler (GameObject go, Vector2 delta);
	public delegate void ScrollHandler (GameObject go, float delta);

	public ClickHandler onClick;
	public PressHandler onPress;
	public DragHandler onDrag;
	public ScrollHandler onScroll;

	// The messages NGUI's camera sends to the object under the touch.
	void OnClick ()
	{
		if (onClick != null) {
			onClick (gameObject);
		}
	}

	void OnPress (bool isPressed)
	{
		if (onPress != null) {
			onPress (gameObject, isPressed);
		}
	}

	void OnDrag (Vector2 delta)
	{
		if (onDrag != null) {
			onDrag (gameObject, delta);
		}
	}

	void OnScroll (float delta)
	{
		if (onScroll != null) {
			onScroll (gameObject, delta);
		}
	}

	public static UIEventListener Get (GameObject go)
	{
		UIEventListener listener = go.GetComponent<UIEventListener> ();
		if (listener == null) {
			listener = go.AddComponent<UIEventListener> ();
		}
		return listener;
	}
}

public class UIScrollView : MonoBehaviour
{
	public enum Movement { Horizontal, Vertical, Unrestricted, Custom }

	public delegate void DragFinished ();
	public delegate void ValueChange (float value);

	public Movement movement = Movement.Horizontal;
	public Vector2 customMovement;
	public float momentumAmount;
	public DragFinished onDragFinished;
	// Scroll position from 0 (start) to 1 (end), reported after each Scroll.
	public ValueChange onValuseChange;

	protected Transform mTrans;
	protected Vector3 mMomentum;
	protected Vector3 mLastPos;
	float mValue;

	public virtual void Start ()
	{
		mTrans = transform;
	}

	public void MoveAbsolute (Vector3 absolute)
	{
		transform.position += absolute;
	}

	public void Scroll (float delta)
	{
		mValue = Mathf.Clamp01 (mValue + delta);
		if (onValuseChange != null) {
			onValuseChange (mValue);
		}
	}
}

public class UIDragScrollView : MonoBehaviour
{
}

public class UISlider : MonoBehaviour
{
	public float value;
	// Set when the player presses the slider; the reader clears it.
	public bool clicked;

	void OnPress (bool isPressed)
	{
		if (isPressed) {
			clicked = true;
		}
	}
}

public class UIDraggableCamera : MonoBehaviour
{
	public bool start;
	public int choosed;
}

public class UIButtonScale : MonoBehaviour
{
	public GameObject choose;
}
