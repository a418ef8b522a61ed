namespace Privedex.Info
{
	/// <summary>
	/// An outfit of character char_id; have is 1 once owned.
	/// </summary>
	public class Clothes : Entry
	{
		public string item_name;
		public string char_id;
		public int item_coin;
		public int item_diamond;
		public string tips;
		public int have;

		public override void load ()
		{
			have = read ("have", have);
		}

		public void save ()
		{
			write ("have", have);
		}
	}
}
