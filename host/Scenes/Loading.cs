public static partial class Scenes
{
	/// <summary>
	/// The loading scene: one object with Loading, without Common's objects.
	/// </summary>
	static void Loading ()
	{
		Add<Loading> (Obj ("Loading"));
	}
}
