// Stands in for the Standard Assets BlurEffect image effect: it holds the blur settings TweenBlurEffect drives.
using UnityEngine;

public class BlurEffect : MonoBehaviour
{
	public int iterations;
	public float blurSpread;
}
