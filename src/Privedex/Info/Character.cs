namespace Privedex.Info
{
	/// <summary>
	/// A playable character; have is 1 once owned.
	/// </summary>
	public class Character : Entry
	{
		public string name;
		public int have;
		public float jump;
		public float speed;
		public int life;
		public int char_coin;
		public int char_diamond;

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
