/*
 * Removes its object on the fifth frame it updates, then calls testAndroid.showFeatureview.
 */
using UnityEngine;
using System.Collections;

public class DestroyInTime : MonoBehaviour {
    public float time;
    IEnumerator DelayGoto()
    {
        yield return new WaitForSeconds(time);
        Destroy(gameObject);
        testAndroid.showFeatureview();
    }
    int count = 0;
    void Update()
    {
		if(++count==5){
             Destroy(gameObject);
             testAndroid.showFeatureview();
        }
    }
}
