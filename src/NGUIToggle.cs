/*
 * Implements a toggle button that shows its "on" or "off" child and, when set, opens or closes a
 * linked page. A toggle can stand alone, belong to an NGUIToggleGroup, or mirror the global voice
 * setting. OnEnable restores the visible state from the voice flag, the current scene (for type 0
 * groups) or default_item. Clicks go through the group when there is one, so the group can
 * deselect the previous item.
 */
using UnityEngine;
using Privedex.Constant;

public class NGUIToggle : MonoBehaviour
{

    /// <summary>
    /// Resolved on the first click, not in Awake.
    /// </summary>
    AudioManager audio;

    public GameObject on;
    public GameObject off;
    public bool isShow = false;
    public NGUITogglePage page;
    public NGUIToggleGroup group;
    private TweenAnchor t1;
    private UIAnchor u1;
    public Vector2 to;
    public Vector2 from;
    public bool default_item = false;
    /// <summary>
    /// Not read anywhere in this class.
    /// </summary>
    private int t = 1;


    /// <summary>
    /// When true, the toggle reflects MyEnvironment's Voice flag and ignores the group and
    /// default_item.
    /// </summary>
    public bool voice = false;

    /// <summary>
    /// Index matched against the scene number in type 0 groups; init fills it from the name.
    /// </summary>
    public int num = 0;

    void Awake()
    {
        print("ttt");
        // Every child gets the click handler, so clicking either the on or off image toggles the
        // control.
        for (int i = 0; i < this.transform.GetChildCount(); i++)
        {
            GameObject go = this.transform.GetChild(i).gameObject;
            UIEventListener.Get(go).onClick += ButtonClick;
            if (go.name.Contains("on"))
                on = go;
            if (go.name.Contains("off"))
                off = go;
        }

        // Only type 0 groups need num from the name, since they match it to the scene.
        if (group != null && group.type == 0)
        {
            init();            
        }
    }


    void OnEnable()
    {
        print("asd");
        if (voice)
        {
            if (MyEnvironment.GetInstance().Voice)
            {
                Choose();
            }
            else
            {
                UnChoose();
            }
            return;
        }
        // In a type 0 group the toggle for the current scene is selected and all others cleared.
        if (group != null && group.type == 0)
        {
            if (MyEnvironment.GetInstance().Scene == num)
            {
                group.Choose(this);
                Choose();
            }
            else
                UnChoose();
            return;
        }
        // Otherwise the state comes from default_item.
        if (default_item == true)
        {
            if (group != null)
                group.Choose(this);
            Choose();
        }
        else
            UnChoose();

        //group没有分类时不在
        if (group != null && group.type != 2)
            default_item = false;
    }

    public void init()
    {
        // Uses only the last character of the name, so "Scene3" gives 3; a name ending in a
        // non-digit makes int.Parse throw FormatException.
        num = int.Parse(name.Substring(name.Length - 1));
    }

    public void SetGroup(NGUIToggleGroup group)
    {
        this.group = group;
    }

    void ButtonClick(GameObject button)
    {
        if (audio == null)
            audio = Jalrinor.Cs.SingletonScript<AudioManager>.Instance;
        audio.click();

        if (voice)
        {
            // Re-running OnEnable after toggling audio redraws the toggle from the updated Voice
            // flag.
            audio.Toggle();
            OnEnable();
            return;
        }

        // Without a group, or in a group that is not radio, clicking a selected toggle deselects
        // it; in radio groups a selected item stays selected.
        if (group == null || !group.isRadio)
        {
            if (isShow)
            {
                UnChoose();
                if (group != null)
                {
                    group.UnChoose();
                }
                return;
            }
        }

        if (!isShow)
        {
            if (group != null)
            {
                // The group unselects the previous item and then calls Choose on this one.
                group.Choose(this);
            }
            else
            {
                Choose();
            }
        }
    }


    public void UnChoose()
    {
        isShow = false;
        if (page)
            page.unShow();
        on.SetActiveRecursively(false);
        off.SetActiveRecursively(true);

    }

    public void Choose()
    {
        isShow = true;
        if (page)
            page.show();
        on.SetActiveRecursively(true);
        off.SetActiveRecursively(false);
    }
}
