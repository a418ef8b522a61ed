namespace Privedex.Info
{
	/// <summary>
	/// A booster; count is how many the player holds.
	/// </summary>
	public class Item : Entry
	{
		public string item_name;
		public int item_coin;
		public int item_diamond;
		public string tips;
		public float speed;
		public float jump;
		public float time;
		public int count;
		public string icon;

		public override void load ()
		{
			count = read ("count", count);
		}

		public void save ()
		{
			write ("count", count);
		}
	}
}
