/*
 * Makes every object whose name contains "Property_Item" a toggle: each click adds it to or
 * removes it from the selected list and shows or hides the choose marker on its UIButtonScale.
 */
using UnityEngine;
using System.Collections.Generic;

public class PropertyManager : MonoBehaviour {
	
	private List<GameObject> list;
	
	public virtual void Awake() {
		Resources.UnloadUnusedAssets();
		this.Find(transform);
		list = new List<GameObject>();
	}
	
	private void Find(Transform t) {
		if(t.name.Contains("Property_Item")) {
			t.gameObject.AddComponent<UIEventListener>();
			UIEventListener.Get(t.gameObject).onClick = ButtonClick;
		}
		
		for(int i=0; i<t.GetChildCount(); i++) {
			Transform st = t.GetChild(i);
			Find(st);
		}
	}
	
	private void Update() {
		
	}
	
	public void ButtonClick (GameObject button) {
		if(list.Contains(button)) {
			list.Remove(button);
			button.GetComponent<UIButtonScale>().choose.active = false;
		} else {
			list.Add(button);
			button.GetComponent<UIButtonScale>().choose.active = true;
		}
	}
}
