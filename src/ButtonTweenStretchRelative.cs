/*
 * Plays a TweenStretchRelative forward while the object is pressed and backward when it is
 * released. The two end points are read once in Awake; each press or release then reassigns them
 * in the needed direction and restarts the tween.
 */
using UnityEngine;
using Jalrinor.Components;

public class ButtonTweenStretchRelative : MonoBehaviour {

    private TweenStretchRelative tween;
    private Vector2 from;
    private Vector2 to;

    void Awake()
    {
        tween = gameObject.Get<TweenStretchRelative>();
        // The inspector values are cached here because OnPress later overwrites tween.from and
        // tween.to with swapped copies.
        from = tween.from;
        to = tween.to;
    }

    void OnPress(bool isPressed)
    {
        if (enabled)
        {
            if (isPressed)
            {
                tween.from = from;
                tween.to = to;
            }
            else
            {
                tween.from = to;
                tween.to = from;
            }

            // Rewinding before enabling makes each press or release play the full range from its
            // start.
            tween.ResetToBeginning();
            tween.enabled = true;
        }
    }
}
