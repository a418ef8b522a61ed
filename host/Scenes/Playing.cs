public static partial class Scenes
{
	static void Playing (bool low)
	{
	}
}
