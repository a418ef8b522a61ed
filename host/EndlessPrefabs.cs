public static partial class Prefabs
{
	// The pieces the endless mode lays ahead.
	static void EndlessPieces ()
	{
	}
}
