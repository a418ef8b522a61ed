using UnityEngine;
using Privedex.Constant;

// 新手引导: 显示第 n 个操作提示 (Tip_1 起)
public class TextController : MonoBehaviour {

	public UILabel text;

	public void ShowGesture (int n)
	{
		text.text = MyEnvironment.GetInstance ().getTips (n + 1).text;
	}
}
