/*
 * Static shortcuts to the currency events of Singleton<FlurryLogger>.Instance.
 */
using Jalrinor.Cs;

/// <summary>
/// Each method forwards its arguments unchanged to the same-named method of the one shared
/// FlurryLogger, which Singleton creates on first use and keeps for every later call.
/// </summary>
public static class PrivedexFlurry
{
	public static void Bucks_Consume (int day, int nLevel, string type, int bucks)
	{
		Singleton<FlurryLogger>.Instance.Bucks_Consume (day, nLevel, type, bucks);
	}

	public static void Coins_Consume (int day, int nLevel, string type, int coins)
	{
		Singleton<FlurryLogger>.Instance.Coins_Consume (day, nLevel, type, coins);
	}

	/// <summary>
	/// Only this call carries its amount as a float.
	/// </summary>
	public static void Bucks_Purchased (int day, int nLevel, string type, float dollars)
	{
		Singleton<FlurryLogger>.Instance.Bucks_Purchased (day, nLevel, type, dollars);
	}

	public static void Coins_Purchased (int day, int nLevel, string type, int dollars)
	{
		Singleton<FlurryLogger>.Instance.Coins_Purchased (day, nLevel, type, dollars);
	}
}
