/*
 * Animates a BlurEffect's iteration count and spread, then turns the effect off when the tween
 * ends.
 */
using UnityEngine;
 
[AddComponentMenu("NGUI/Tween/Tween Blur Effect")]
public class TweenBlurEffect : UITweener
{
	public int fromIterations;
	public int toIterations;
 
	public float fromBlurSpread;
	public float toBlurSpread;
 
	private BlurEffect blurEffect;

	/// <summary>
	/// Write-only; ignored when no BlurEffect was found.
	/// </summary>
	public int  iterations
	{
		set
		{
			if (blurEffect != null)
			{
				blurEffect.iterations =  value;
			}
		}
	}
 
	public float  blurSpread
	{
		set
		{
			if (blurEffect != null)
			{
				blurEffect.blurSpread = value;
			}
		}
	}
 
	void Awake ()
	{
		blurEffect = GetComponent<BlurEffect>();
	}
 
	protected override void OnUpdate (float factor, bool isFinished)
	{
		if (isFinished)
		{
			// The effect is disabled first, and the final values below are still written.
			blurEffect.enabled = false;
		}
		// The cast truncates, so 0 to 3 at factor 0.5 gives 1.5, stored as 1.
		iterations =  (int)(fromIterations * (1f - factor) + toIterations * factor);
		blurSpread =   fromBlurSpread * (1f-factor) + toBlurSpread * factor;
	}
}
