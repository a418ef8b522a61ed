/*
 * A scroll view that snaps when a drag ends. It picks the child UIDragScrollView nearest mLastPos
 * and shifts the view by the offset to that child.
 */
using UnityEngine;

public class Gallery : UIScrollView {
	
	
			
	UIDragScrollView[] items;
	

	new void Start()
	{
		base.Start();
		
		onDragFinished = MyDelegateFunc;			
		// Collected once, after base.Start has run, so children added later are never candidates.
		// With no children the offset stays zero and nothing moves.
		items = GetComponentsInChildren<UIDragScrollView>();
	}

	public void MyDelegateFunc()
	{
		Vector3 newCenter = mLastPos;
		float minDistance = float.MaxValue;
			
		foreach(UIDragScrollView item in items)
		{
			float distance = Vector3.Distance(item.transform.position,mLastPos);
			if( distance < minDistance)
			{
				minDistance = distance;
				newCenter = item.transform.position;
			}				
		}
					
		// Example: mLastPos (2,0,0) with the nearest item at (1.5,0,0) gives (0.5,0,0). That
		// offset is then cut to the allowed axes in local space.
		Vector3 constraint = mLastPos - newCenter;
		mLastPos = newCenter;
				
		if (constraint.x != 0f || constraint.y != 0f)
		{	
			constraint = mTrans.InverseTransformDirection(constraint);
			if (movement == UIScrollView.Movement.Horizontal)
			{
				constraint.y = 0f;
				constraint.z = 0f;
			}
			else if (movement == UIScrollView.Movement.Vertical)
			{
				constraint.x = 0f;
				constraint.z = 0f;
			}
			else if (movement == UIScrollView.Movement.Unrestricted)
			{
				constraint.z = 0f;
			}
			else
			{
				constraint.Scale(customMovement);
			}
			constraint = mTrans.TransformDirection(constraint);
		}
			
		// Lerp with t of 0.67 adds 0.67 × constraint × 0.01 × momentumAmount to the current
		// momentum.
		mMomentum = Vector3.Lerp(mMomentum,mMomentum + constraint * (0.01f * momentumAmount),1f - 0.33f);			
		MoveAbsolute(constraint);
	}		
	
}
