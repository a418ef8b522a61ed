/*
 * Adds vertical drags on this collider to value as a fraction of the collider height, e.g. a
 * 50-unit upward drag on a 200-unit box subtracts 0.25; value is not clamped.
 */
using UnityEngine;

public class ScrollBar : MonoBehaviour
{
		private float value;
		private float y;

		// Use this for initialization
		void Start ()
		{
				GetComponent<UIEventListener> ().onDrag += onDrag;
				GetComponent<UIEventListener> ().onScroll += OnScroll;
				y = gameObject.GetComponent<BoxCollider> ().size.y;
		}
	
		void onDrag (GameObject t, Vector2 p)
		{
				value -= p.y / y;
		}
	
		void OnScroll (GameObject t, float delta)
		{
		
		}
}
