/*
 * Fades and drifts an NGUI label each time the component is enabled: alpha falls from 1 to 0 over
 * one second while the anchor offset moves by speed per second, then the offset is restored and
 * the component disables itself.
 */
using UnityEngine;

public class dispear : MonoBehaviour {
    private UILabel l;
    private float tt;
    private Vector2 p;
    public UIAnchor a;
    private float time=1;
    public Vector2 speed=new Vector2(0,1);
    // Use this for initialization
    void Awake() {
        l = GetComponent<UILabel>();
        a = GetComponent<UIAnchor>();
        a.runOnlyOnce = false;
    }
    void OnEnable() {
        l.color = new Color(l.color.r, l.color.g, l.color.b, 1);
        tt = Time.realtimeSinceStartup;
        p = a.relativeOffset;
    }
    public void end() {
        l.color = new Color(l.color.r, l.color.g, l.color.b, 0);
        a.relativeOffset = p;
        enabled = false;
    }

    // Update is called once per frame
    void Update() {
        // Real time ignores Time.timeScale; e.g. 0.25 s in, alpha is 0.75 and the offset is p plus
        // a quarter of speed.
        if (Time.realtimeSinceStartup - tt < time) {
            l.color = new Color(l.color.r, l.color.g, l.color.b, (time - Time.realtimeSinceStartup + tt) / time);
            a.relativeOffset = p + speed * (Time.realtimeSinceStartup - tt);
        } else {
            l.color = new Color(l.color.r, l.color.g, l.color.b, 0);
            a.relativeOffset = p;
            enabled = false;
        }
    }
}
