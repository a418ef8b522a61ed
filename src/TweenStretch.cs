/*
 * Tweens the relative size of the UIStretch on this object linearly between from and to.
 */
using UnityEngine;

[AddComponentMenu("NGUI/Tween/Tween Stretch")]
public class TweenStretch : UITweener
{
	public Vector2 from;
	public Vector2 to;
 
	private UIStretch stretch;
	
	public Vector2 offset
	{
        get
        {
            // Without a UIStretch, reads return zero and writes are dropped.
            if (stretch != null)
            {
                return this.stretch.relativeSize;
            }
            return Vector2.zero;
        }
        set
        {
            if (stretch != null)
            {
                this.stretch.relativeSize = value;
            }
        }		
	}
	
	void Awake()
	{
		// Looked up once, so a UIStretch added after Awake is ignored.
		stretch = base.GetComponent<UIStretch>();
	}
	
	protected override void OnUpdate(float factor, bool isFinished)
	{
		this.offset = (from * (1f - factor)) + (to * factor);
	}
}
