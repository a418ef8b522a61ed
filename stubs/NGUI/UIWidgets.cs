// Stands in for NGUI's widgets, panel, anchor, stretch and NGUITools: they hold the values the game sets.
using UnityEngine;

public class UIWidget : MonoBehaviour
{
	public Color color = Color.white;

	public float alpha {
		get {
			return color.a;
		}
		set {
			color.a = value;
		}
	}
}

public class UILabel : UIWidget
{
	public string text = "";
	public Color gradientTop = Color.white;
	public Color gradientBottom = Color.white;
}

public class UISprite : UIWidget
{
	public string spriteName;
}

public class UIPanel : MonoBehaviour
{
}

public class UIAnchor : MonoBehaviour
{
	public enum Side { BottomLeft, Left, TopLeft, Top, TopRight, Right, BottomRight, Bottom, Center }

	public Camera uiCamera;
	public GameObject container;
	public Side side = Side.Center;
	public Vector2 relativeOffset;
	public bool runOnlyOnce = true;

	/// <summary>
	/// Neither this Update nor UIStretch's positions or sizes anything, unlike NGUI, where they fit
	/// the object to its container or camera.
	/// </summary>
	void Update ()
	{
		if (runOnlyOnce) {
			enabled = false;
		}
	}
}

public class UIStretch : MonoBehaviour
{
	public enum Style { None, Horizontal, Vertical, Both }

	public Camera uiCamera;
	public GameObject container;
	public Style style = Style.None;
	public Vector2 relativeSize = Vector2.one;
	public bool runOnlyOnce = true;

	void Update ()
	{
		if (runOnlyOnce) {
			enabled = false;
		}
	}
}

public static class NGUITools
{
	// The first T on the object or one of its parents.
	public static T FindInParents<T> (GameObject go) where T : Component
	{
		Transform t = go.transform;
		while (t != null) {
			T comp = t.GetComponent<T> ();
			if (comp != null) {
				return comp;
			}
			t = t.parent;
		}
		return null;
	}
}
