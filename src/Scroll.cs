/*
 * Left and right buttons step p through 0 to 3 and keep environment.Scene one higher, so p 2 is
 * scene 3, while cc.choosed gets the same 0-based p. Start sets both from the stored scene and
 * shows the star total.
 */
using Privedex.Constant;
using UnityEngine;
public class Scroll : UIButtonListenner
{
		public UIDraggableCamera cc;
		public SceneChoose s;
		private MyEnvironment environment;
		public int p;
		public UILabel star;

		void Start ()
		{
				environment = MyEnvironment.GetInstance ();
				p = environment.Scene - 1;
				cc.start = false;
				s.setScene (p + 1);
				cc.choosed = p;
				star.text = "" + environment.Star;
		}

		public override bool  ButtonClick (Jalrinor.UI.UIEvent button)
		{
				p = environment.Scene - 1;
				if (button.name.Contains ("left")) {
						if (p == 0)
								return true;
						p--;
						environment.Scene = p + 1;
						cc.start = false;
						cc.choosed = p;
						return true;	
				}
				if (button.name.Contains ("right")) {
						if (p == 3)
								return true;
						p++;
						cc.start = false;
						cc.choosed = p;
						environment.Scene = p + 1;
						return true;
				}
				return false;
		}
}
