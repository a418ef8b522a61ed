// Stands in for NGUI's UITweener and TweenAlpha: a factor sampled from real time drives OnUpdate.
using UnityEngine;

public abstract class UITweener : MonoBehaviour
{
	public enum Style { Once, Loop, PingPong }

	public Style style = Style.Once;
	public float duration = 1f;

	float mFactor;
	float mDir = 1f;
	float mLast;

	// Real time, so that menus still animate while the game is paused (timeScale 0).
	protected void OnEnable ()
	{
		mLast = Time.realtimeSinceStartup;
	}

	protected void Update ()
	{
		float now = Time.realtimeSinceStartup;
		float delta = now - mLast;
		mLast = now;
		mFactor += (duration > 0f ? delta / duration : 1f) * mDir;
		bool finished = false;
		if (style == Style.Loop) {
			mFactor -= Mathf.Floor (mFactor);
		} else if (style == Style.PingPong) {
			if (mFactor > 1f) {
				mFactor = 2f - mFactor;
				mDir = -mDir;
			} else if (mFactor < 0f) {
				mFactor = -mFactor;
				mDir = -mDir;
			}
		} else {
			finished = (mFactor >= 1f && mDir > 0f) || (mFactor <= 0f && mDir < 0f);
		}
		mFactor = Mathf.Clamp01 (mFactor);
		// Applies the raw linear factor. This stub has no delay, animation curve or onFinished
		// callbacks, all of which NGUI's UITweener has.
		OnUpdate (mFactor, finished);
		if (finished) {
			enabled = false;
		}
	}

	public void ResetToBeginning ()
	{
		mFactor = mDir > 0f ? 0f : 1f;
		mLast = Time.realtimeSinceStartup;
	}

	public void Play (bool forward)
	{
		mDir = forward ? 1f : -1f;
		enabled = true;
	}

	protected abstract void OnUpdate (float factor, bool isFinished);
}

public class TweenAlpha : UITweener
{
	public float from = 1f;
	public float to = 1f;

	protected override void OnUpdate (float factor, bool isFinished)
	{
		GetComponent<UIWidget> ().alpha = from * (1f - factor) + to * factor;
	}
}
