namespace Privedex.Info
{
	/// <summary>
	/// A diamond pack bought with money.
	/// </summary>
	public class Buck : Entry
	{
		public float cost;
		public string tips;
		public int diamond;
	}
}
