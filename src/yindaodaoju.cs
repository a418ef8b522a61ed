/*
 * Destroys this object at Awake unless the shared environment's yindaodaoju flag is set.
 */
using UnityEngine;
using Privedex.Constant;

public class yindaodaoju : MonoBehaviour
{
    MyEnvironment environment;
    // Use this for initialization
    void Awake()
    {
        if (!Privedex.Constant.MyEnvironment.GetInstance().yindaodaoju)
        {
            Destroy(gameObject);
        }
    }
}
