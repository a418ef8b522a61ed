// Stands in for the FingerGestures plug-in: finger state that the host sets, and the finger events it sends.
using UnityEngine;

public class FingerGestures
{
	public class Finger
	{
		public int Index;
		public bool IsDown;
		public Vector2 StartPosition;
		public Vector2 Position;
	}

	public static FingerGestures instance = new FingerGestures ();

	// One finger per touch the device tracks (five here).
	public Finger[] fingers;

	public FingerGestures ()
	{
		fingers = new Finger[5];
		for (int i = 0; i < fingers.Length; i++) {
			fingers [i] = new Finger ();
			fingers [i].Index = i;
		}
	}

	public static Finger GetFinger (int index)
	{
		return instance.fingers [index];
	}
}

// Sent as OnFingerDown / OnFingerUp / OnFingerMove to the object that listens.
public class FingerEvent
{
	public FingerGestures.Finger Finger;
	public Vector2 Position;
}

public class FingerDownEvent : FingerEvent
{
}

public class FingerUpEvent : FingerEvent
{
}

public class FingerMotionEvent : FingerEvent
{
}
