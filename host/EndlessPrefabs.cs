using UnityEngine;

public static partial class Prefabs
{
	// The endless mode lays the level pieces (Scenes/i/lv_j) one after another: each carries, just after its start, the
	// EndlessPoint that lays the next one when the player passes it (outside the endless mode it removes itself).
	static void EndlessPieces ()
	{
		for (int i = 1; i <= 4; i++)
			for (int lv = 1; lv <= 10; lv++) {
				GameObject piece = (GameObject)Resources.Load ("Scenes/" + i + "/lv_" + lv);
				if (piece.GetComponentInChildren<EndlessPoint> () == null)
					Box (Part ("EndlessPoint", piece, -2), 0, 1.5f, 0.4f, 4, 0, true).AddComponent<EndlessPoint> ();
			}
	}
}
