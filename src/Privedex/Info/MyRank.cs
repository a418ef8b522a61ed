namespace Privedex.Info
{
	/// <summary>
	/// A ranking row.
	/// </summary>
	public class MyRank : Entry
	{
		public int time;
		public string name;
		public int meter;
		public int num;
	}
}
