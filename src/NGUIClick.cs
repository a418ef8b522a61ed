/*
 * Turns NGUI click and press events on this object into a typed click event. Awake registers both
 * handlers with UIEventListener. A click runs the inherited DoAction first and then notifies
 * subscribers. Presses are forwarded to the UIActionHandler singleton.
 */
using UnityEngine;
using Jalrinor.UI;

/*******************************
 * UI按钮 处理
 * *******************************/
public class NGUIClick : UIEvent
{

    /// <summary>
    /// Payload handed unchanged to every onClick subscriber as the second argument.
    /// </summary>
    public object obj;

    void Awake()
    {
        UIEventListener.Get(this.gameObject).onClick += ButtonClick;
        UIEventListener.Get(this.gameObject).onPress += ButtonPressed;
    }

    public delegate void OnClick(GameObject go, object obj);

    public event OnClick onClick;

    void ButtonClick(GameObject button)
    {
        DoAction();
        if (onClick != null)
        {
            onClick(gameObject, obj);
        }
    }

    void ButtonPressed(GameObject button, bool state)
    {
        UIActionHandler.Instance.HandlePressed(button,state);
    }


    /// <summary>
    /// 清除监听
    /// </summary>
    public void ClearListener()
    {
        // Removes every subscriber at once, including ones added by other objects.
        onClick = null;
    }
}
