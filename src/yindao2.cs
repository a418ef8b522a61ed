using UnityEngine;

public class yindao2 : MonoBehaviour
{
	public NGUIMainPage ui;
	// Use this for initialization
	void Awake () {
	    if (FileUtils.getInstance().ReadFile("yindaomeirijiangli")==null)
        {
	        gameObject.SetActiveRecursively(true);
	    }else
        {
            Destroy(gameObject);
        }
	}
	
	// Update is called once per frame
	void Update () {
		if (!ui.first_got) {
				FileUtils.getInstance().WriteFile("yindaomeirijiangli",1);
				Destroy(gameObject);
		}
	}
}
