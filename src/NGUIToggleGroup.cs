/*
 * Keeps at most one selected NGUIToggle among the toggles under this object. Choose swaps the
 * selection by deselecting the old item first. In type 0 groups the selection is tied two ways to
 * MyEnvironment's scene number: selecting writes the scene, and scene events select the matching
 * toggle.
 */
using UnityEngine;
using Jalrinor.Cs;
using Privedex.Constant;


public class NGUIToggleGroup : MonoBehaviour
{

    public bool isMultipleChoose = false;
    /// <summary>
    /// Gathered once in Awake, so toggles added later are not seen by setScene.
    /// </summary>
    private NGUIToggle[] toggles;    
    public NGUIToggle current;//当前子项
    public bool isRadio;
    private MyEnvironment environment;

    //0 为事件组
    public int type = 2;

    /// <summary>
    /// 动作处理事件
    /// </summary>
    public delegate void OnHandleAction();
    /// <summary>
    /// 动作处理事件
    /// </summary>
    public event OnHandleAction onHandleAction;

    void Awake()
    {
        toggles = GetComponentsInChildren<NGUIToggle>();    //当前页的h子项
        environment = MyEnvironment.GetInstance();
    }

    void Start()
    {
        if (type == 0)
        {
            // Subscribing in Start relies on the environment already fetched in Awake.
            environment.onHandleAction += setScene;
        }
    }

    void OnDestroy()
    {
        // Unsubscribes even for types that never subscribed; removing a handler that was not added
        // has no effect.
        environment.onHandleAction -= setScene;
    }

    void setScene(int scene)
    {
        // Selects each toggle whose num equals the scene; if several match, the last one stays
        // selected.
        foreach (NGUIToggle toggle in toggles)
        {
            if (toggle.num == scene)
                Choose(toggle);
        }
    }


    public void Choose(NGUIToggle toggle)
    {
        //当前已经是该对象
        if (current == toggle)
            return;

        if (current)
        {
            current.UnChoose();
        }

        current = toggle;

        //抽场景环节
        if (type == 0 && MyEnvironment.GetInstance().Scene != toggle.num)
        {
            MyEnvironment.GetInstance().Scene = toggle.num;
        }

        // Checked because Choose can be passed null to clear the selection.
        if (current != null)
        {
            current.Choose();
        }
    }

    public void UnChoose()
    {
        if (current != null)
        {
            current.UnChoose();
        }
        current = null;
    }
}
