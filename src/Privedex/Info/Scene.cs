namespace Privedex.Info
{
	/// <summary>
	/// A stage of ten levels: star is the stars that unlock it, complete one bit per won level.
	/// </summary>
	public class Scene : Entry
	{
		public int have;
		public int star;
		public int cost_diamond;
		public int num;
		public int complete;

		public override void load ()
		{
			have = read ("have", have);
			complete = read ("complete", complete);
		}

		public void save ()
		{
			write ("have", have);
			write ("complete", complete);
		}
	}
}
