/*
 * Keeps and fully activates this object when the environment's yindao flag is on, letting its
 * child anchor keep repositioning; otherwise destroys it.
 */
using UnityEngine;

public class yindao : MonoBehaviour
{
    // Use this for initialization
    void Awake()
    {
        if (Privedex.Constant.MyEnvironment.GetInstance().yindao)
        {
            gameObject.SetActiveRecursively(true);
            GetComponentInChildren<UIAnchor>().runOnlyOnce = false;
        }
        else
        {
            Destroy(gameObject);
        }
    }
}
