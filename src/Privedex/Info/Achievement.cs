using Privedex.Constant;

namespace Privedex.Info
{
	/// <summary>
	/// An achievement: complete is 1 once reached, have 1 once its reward is taken, num the progress.
	/// </summary>
	public class Achievement : Entry
	{
		public string name;
		public string description;
		public int reward;
		public int have;
		public int complete;
		public string icon;
		public int target_num;
		public int num;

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

		/// <summary>
		/// Sets num from the MyAchievement counter that this achievement's number (key
		/// "achievementNN") belongs to.
		/// </summary>
		public void refresh ()
		{
			MyAchievement m = MyAchievement.GetInstance ();
			int n = int.Parse (key.Substring ("achievement".Length));
			if (n == 1)
				num = m.Freshman;
			else if (n == 2)
				num = (int)m.Once_time;
			else if (n == 3)
				num = (int)m.Total_time;
			else if (n == 4)
				num = m.Continuous_days;
			else if (n == 5)
				num = m.No_game_days;
			else if (n <= 9)
				num = m.Scene_complete (n - 5);
			else if (n <= 14)
				num = m.Revive_times;
			else if (n <= 18)
				num = m.Star;
			else if (n <= 23)
				num = m.Down_times;
			else if (n == 24)
				num = m.Buy_cloth_times;
			else if (n == 25)
				num = m.Buy_character_times;
			else if (n == 26)
				num = m.Buy_item_times;
			else
				num = m.Get_free_coins;
		}
	}
}
