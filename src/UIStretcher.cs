/*
 * Configures the object's UIStretch so a UI element keeps its size relative to a design
 * resolution. Set is called in Awake and again whenever Scale changes. It either computes the
 * relative size from the screen or falls back to inspector values with a container.
 */
using UnityEngine;
using Jalrinor.Components;

public class UIStretcher : MonoBehaviour
{		
	public enum ScaleType
	{
		/// <summary>
		/// Min scales by whichever axis grows less, keeping the aspect ratio.
		/// </summary>
		Width, Height, Min, Both
	};
 
	public ScaleType scaleType = ScaleType.Min;
 
	public Camera uiCamera;
 
	public Vector2 relativeSize;
 
	private bool scale = true;
	public bool runOnlyOnce;
	public GameObject container;
	
	/// <summary>
	/// 设定的屏幕分辨率，要配置成和拉伸尺寸匹配的尺寸，或者屏幕纯拉伸
	/// </summary>
	public int origScreenWidth = 800, origScreenHeight = 480;
	
	/// <summary>
	/// Design-space pixel size of the element, measured against origScreenWidth and
	/// origScreenHeight.
	/// </summary>
	public int width, height;
	
	public UIStretch uiStretch;
	
	public bool Scale
	{
		get
		{
			return scale;
		}
		set
		{
			scale = value;
			
			// Reapplying at once keeps UIStretch in sync with the new mode.
			Set();
		}
	}
	
	void Awake()
	{
		Set();
		
		if(runOnlyOnce)
			this.enabled = false;
	}
	
	private void Set()
	{
		// Get is presumably an extension from Jalrinor.Components; its shown use here is to obtain
		// a UIStretch on this object.
		uiStretch = gameObject.Get<UIStretch>();
		
		uiStretch.uiCamera = uiCamera;
		uiStretch.style = UIStretch.Style.Both;
		uiStretch.runOnlyOnce = runOnlyOnce;
		
		if(scale)
		{
			uiStretch.relativeSize = GetRelativeSize();
			// A null container makes the size relative to the screen, matching how GetRelativeSize
			// computes it.
			uiStretch.container = null;
		}
		else
		{
			uiStretch.relativeSize = relativeSize;
			uiStretch.container = container;
		}
	}
	
	/// <summary>
	/// 获得拉伸尺寸的方法
	/// </summary>
	/// <returns>The relative size.</returns>
	private Vector2 GetRelativeSize()
	{
		float x = 0, y = 0;
		float xScale = Screen.width * 1.0f/origScreenWidth;
		float yScale = Screen.height * 1.0f/origScreenHeight;
		ScaleType type = scaleType;
		
		if(type == ScaleType.Min)
		{
			// Equal scales choose Height.
			bool b = xScale < yScale;
			
			if(b)
				type = ScaleType.Width;
			else
				type = ScaleType.Height;
		}
				
		
		switch(type)
		{
			// Design 800x480 on 1600x1200 gives xScale 2; 400x240 then yields (0.5, 0.4), doubling
			// both sides evenly.
			case ScaleType.Width :
				x = width  * 1.0f/origScreenWidth;
				y = height * xScale/Screen.height;
				break;
			
			case ScaleType.Height :
				x = width  * yScale/Screen.width;
				y = height * 1.0f/origScreenHeight;
				break;
			
			// Both takes plain fractions of the design size, so the element stretches with the
			// screen on each axis.
			case ScaleType.Both :
			default :
				x = width  * 1.0f/origScreenWidth;
				y = height * 1.0f/origScreenHeight;
				break;
		}
		
		return new Vector2(x, y);
	}
}
