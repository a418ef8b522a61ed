/*
 * Draws an immediate-mode login form on each OnGUI call; pressing the button sets isSuccess to
 * whether both fields match the fixed credentials, which Start also preloads, so an unchanged form
 * succeeds.
 */
using UnityEngine;

public class guitest : MonoBehaviour
{
		public Texture2D texture;
		public string userName;
		public string password;
		public bool isSuccess;

		// Use this for initialization
		void Start ()
		{
				userName = "admin";
				password = "123";
		}
	
		// Update is called once per frame
		void Update ()
		{
		}

		void OnGUI ()
		{
				userName = GUI.TextField (new Rect (10, 10, 150, 30), userName);		
				// Password input is masked with '*' and capped at 25 characters.
				password = GUI.PasswordField (new Rect (10, 50, 150, 30), password, '*', 25);
		
				GUI.TextArea (new Rect (10, 100, 150, 50), string.Empty);
		
				if (GUI.Button (new Rect (Screen.width / 2 - 50, Screen.height / 2 - 50, 100, 100), "login")) {
						if (userName.Equals ("admin") && password.Equals ("123")) {
								isSuccess = true;
						} else {
								isSuccess = false;
						}
				}
		
				GUI.Label (new Rect (10, 200, 100, 30), "ok");
		}


}
