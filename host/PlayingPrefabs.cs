public static partial class Prefabs
{
	// The level pieces the playing scenes load.
	static void Levels ()
	{
	}

	// The characters and their outfits.
	static void Characters ()
	{
	}
}
