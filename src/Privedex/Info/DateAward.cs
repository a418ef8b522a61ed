namespace Privedex.Info
{
	/// <summary>
	/// A daily reward in coins.
	/// </summary>
	public class DateAward : Entry
	{
		public int cash;
		public string tips;
	}
}
