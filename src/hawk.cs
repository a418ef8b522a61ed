/*
 * Waits count+1 frames, then starts the fly clip looping at the set speed and disables itself, so
 * this runs only once.
 */
using UnityEngine;

public class hawk : MonoBehaviour
{
	public AnimationClip flyAnimation;
	private int t;
	public float speed=0.3f;
	public int count=10;
	
	// Update is called once per frame
	void Update ()
	{
		t++;
		if (t>count) {
			animation[flyAnimation.name].speed=speed;
			animation[flyAnimation.name].wrapMode=WrapMode.Loop;
			animation.Play(flyAnimation.name);
			enabled=false;
		}
	}
}
