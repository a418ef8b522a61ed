/*
 * Minimal ButtonListenner subclass whose click handler does nothing.
 */
using UnityEngine;

public class Test : ButtonListenner {
	
	public override void ButtonClick(GameObject button) {
		
	}
}
