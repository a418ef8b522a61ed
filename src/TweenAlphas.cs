/*
 * Cross-fades two lists of sprites in opposite directions as a ping-pong tween.
 */
using UnityEngine;
using System.Collections.Generic;
 
/// <summary>
/// Tween the object's alpha.
/// </summary>

[AddComponentMenu("NGUI/Tween/Tween Alphas")]
public class TweenAlphas : UITweener
{
	public float to;
	public float alpha;
	public float dur = 0.9f;
	public float from = 1f;
	public List<UISprite> alpha1;
	public List<UISprite> alpha2;
	
	
	/// <summary>
	/// Setting the value gives alpha1 sprites that alpha and alpha2 sprites its complement, so 0.3
	/// gives 0.3 and 0.7.
	/// </summary>
	public float offset
	{
		get
		{
			return alpha;
		}
		set
		{
			alpha = value;		
			for (int i = 0; i < alpha1.Count; i++) {
				alpha1 [i].alpha = alpha;
			}		
			for (int i = 0; i < alpha2.Count; i++) {
				alpha2 [i].alpha =1f- alpha;
			}
		}		
	}
	
	void Awake()
	{
		 // Any style or duration set in the inspector is overridden here; the length comes from
		 // dur.
		 style = Style.PingPong;  
    	 duration = dur;
	}
 
	protected override void OnUpdate (float factor, bool isFinished)
	{
		// With from 1 and to 0, factor 0.25 gives 0.75.
		offset = from * (1f - factor) + to * factor;
	}
}
