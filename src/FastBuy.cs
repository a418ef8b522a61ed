/*
 * Quick-purchase dialog for one character or outfit. The show overloads fill in price and icon and
 * set type; they take either a list item, which dress can apply, or bare info. buy passes the
 * chosen info to MyEnvironment. close hides the dialog and, when it was opened from bare info,
 * drops an unowned selection back to defaults and reloads play through the Loading scene.
 */
using UnityEngine;
using System.Collections;
using Privedex.Constant;

public class FastBuy : MonoBehaviour {
	
	public UILabel cost;
	public CharacterButtonListenner ui;
	public GameObject el;
	public GameObject diamond;
	public GameObject cash;

    public UISprite icon;
	
	Privedex.Info.Character ch;
	Privedex.Info.Clothes cl;
	
	CharacterItem c1;
	ClothItem c2;
	public int type;//0->ch 1->cl
	
	MyEnvironment environment = MyEnvironment.GetInstance();
	
	public void show(CharacterItem c1)
	{
		type = 0;
		this.c1 = c1;
		ch = c1.a;
		gameObject.active = true;
        el.SetActiveRecursively(true);
        // Characters are priced in coins when char_coin is nonzero, otherwise in diamonds; the
        // label is the amount and a fixed suffix.
        if (ch.char_coin != 0)
            {
                 cash.active = true;
                 cost.text = ch.char_coin + " 来 ";
            }
         else
                {
                diamond.active = true;
                cost.text = ch.char_diamond + " 来 ";
                }

		icon.spriteName = "character_"+c1.num;
	}
 
	public void show(Privedex.Info.Character ch)
	{
		type = 0;
		this.ch = ch;
		gameObject.active = true;
		el.SetActiveRecursively(true);
        if (ch.char_coin != 0)
        {
            cash.active = true;
            cost.text = ch.char_coin + " 来 ";
        }
        else
        {
            diamond.active = true;
            cost.text = ch.char_diamond + " 来 ";
        }

		// The icon uses the currently selected character rather than a field of ch.
		icon.spriteName = "character_"+environment.Character;
	}
	
	public void show(ClothItem c2)
	{
		type = 1;
		this.c2 = c2;
		cl = c2.cloth;
		gameObject.active = true;
		el.SetActiveRecursively(true);
        // Outfits are always priced in coins.
        cost.text = string.Empty + cl.item_coin + " 来 ";
        cash.active = true;

		icon.spriteName = "cloth_"+environment.Character+"_"+c2.num;
	}

    public void show(Privedex.Info.Clothes cl)
    {
        type = 1;
        this.cl = cl;
        gameObject.active = true;
        el.SetActiveRecursively(true);
        cost.text = string.Empty + cl.item_coin + " 来 ";
        cash.active = true;

        icon.spriteName = "cloth_" + environment.Character + "_" + environment.Cloth;
    }

	public bool buy()
	{
		if(type==0)
			return environment.buyCharacter(ref ch) ;
		else
			return environment.buyCloth(ref cl);		
	}
	
	public void dress()
	{
		if(c1!=null)
			ui.chooseCharacter(c1);
		if(c2!=null)
			ui.chooseCloth(c2);
	}
	
	public void close()
	{
        gameObject.SetActiveRecursively(false);
        
        // The reload happens only when the dialog was shown through the info overloads; with both
        // info fields also null there is nothing to reset.
        if (c1 == null && c2 == null)
        {
            if (ch == null && cl == null)
                return;
            if (type == 0)
            {
                // An unowned character falls back to character 1, and the outfit also falls back
                // to 1 when character 1 does not own the current one; e.g. closing without buying
                // character 3 resets to character 1.
                if (ch.have == 0)
                {
                    environment.Character = 1;
                    if (environment.getCloth(1, environment.Cloth).have == 0)
                        environment.Cloth = 1;
                }
            }
            else
            {
                if (cl.have == 0)
                    environment.Cloth = 1;
            }
           System.Collections.Hashtable p = new System.Collections.Hashtable();
        // The scene parameter picks endless, high-quality or low-quality play for the Loading
        // scene.
        if(environment.endless){
            p.Add("Scene", "Endless");
        }else if(SysInfoManager.SysLevelHigh)
            p.Add("Scene","Playing");
        else
            p.Add("Scene","Playing_low");
        Jalrinor.Scenes.SceneManager.GetInstance().SetSceneParams("Loading", p);
        Application.LoadLevel("Loading");
        }
        c1 = null;
        c2 = null;
	}
}
