/*
 * Saves five of the level's fields, each in its own FileUtils key "key.field"; target_time,
 * default_time and cost are neither read nor written here.
 */
namespace Privedex.Info
{
	/// <summary>
	/// A level; times are in seconds, best_time 0 until first won.
	/// </summary>
	public class Level : Entry
	{
		public int have;
		public int target_time;
		public int default_time;
		public int best_time;
		public int star;
		public int score;
		public int complete;
		public int cost;

		public override void load ()
		{
			// When no file exists for a field, read returns the value passed in, so the field
			// keeps its current value.
			have = read ("have", have);
			best_time = read ("best_time", best_time);
			star = read ("star", star);
			score = read ("score", score);
			complete = read ("complete", complete);
		}

		public void save ()
		{
			write ("have", have);
			write ("best_time", best_time);
			write ("star", star);
			write ("score", score);
			write ("complete", complete);
		}
	}
}
