namespace Privedex.Info
{
	/// <summary>
	/// A coin pack bought with diamonds.
	/// </summary>
	public class Coin : Entry
	{
		public int cost_diamond;
		public string tips;
		public int coin;
	}
}
