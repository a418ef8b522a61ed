/*
 * Base for menu scripts: Awake frees unused assets, then walks every child transform and sends
 * clicks from any object whose name contains "Button" to ButtonClick.
 */
using UnityEngine;


public abstract class ButtonListenner : MonoBehaviour {

	// Use this for initialization
	
	public virtual void Awake() {
		Resources.UnloadUnusedAssets();
		this.Find(transform);
	}
	
	private void Find(Transform t) {
		if(t.name.Contains("Button")) {
			t.gameObject.AddComponent<UIEventListener>();
			UIEventListener.Get(t.gameObject).onClick = ButtonClick;
		}
		
		for(int i=0; i<t.GetChildCount(); i++) {
			Transform st = t.GetChild(i);
			Find(st);
		}
	}
	
	public abstract void ButtonClick (GameObject button);
	
	private void Update() {
		
	}
}
