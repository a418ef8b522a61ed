/*
 * Keeps this object 3 units along world +Z from where tt stood at Start, facing that point; later
 * moves of tt are not followed.
 */
using UnityEngine;


public class target : MonoBehaviour
{
        public GameObject tt;
        private Vector3 p;

        // Use this for initialization
        void Start ()
        {
                p = tt.transform.position;
                gameObject.transform.LookAt (p);
                transform.position = p + Vector3.forward * 3;
        }
    
        // Update is called once per frame
        void Update ()
        {
                gameObject.transform.LookAt (p);
                transform.position = p + Vector3.forward * 3;
        }
}
