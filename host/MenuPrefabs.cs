using UnityEngine;

public static partial class Prefabs
{
	// The outfits' materials (Character/Cloth/<character>/<outfit>) the character page dresses its model in.
	static void Outfits ()
	{
		for (int c = 1; c <= 4; c++)
			for (int n = 1; n <= 3; n++) {
				Material m = new Material ();
				m.name = "cloth_" + c + "_" + n;
				Resources.Register ("Character/Cloth/" + c + "/" + n, m);
			}
	}
}
