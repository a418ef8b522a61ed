/*
 * Keeps lifetime play statistics and unlocks achievements from them. A single shared instance
 * loads 27 achievement records from MyEnvironment and restores each counter from FileUtils under a
 * "MyAchievement"-prefixed key. Setting a counter persists it and calls Complete for each
 * threshold it has reached. Complete fires onAchievementComplete, logs to FlurryLogger and saves
 * the record only the first time. The session-time and total-time setters ignore values that do
 * not exceed the stored one.
 */
using UnityEngine;

using Jalrinor.Cs;

using Privedex.Info;

namespace Privedex.Constant {
	public class MyAchievement {
		
		
		public delegate void OnAchievementComplete(Privedex.Info.Achievement a);
		public event OnAchievementComplete onAchievementComplete;
		
		//本次游玩时长
		//游戏时间	300秒
		private float once_time;
		
		//游玩累计时间
		//游戏时间	3600秒
		private float total_time;
		
		//连续游戏天数
		//连续游戏7天
		private int continuous_days;
		
		private int no_game_days;
		
		//点击复活次数
		//复活	1次
		//5次	5次
		//10次	10次
		//50次	50次
		//100次	100次
		private int revive_times;
		
		//失败*次
		//30次	30次
		//50次	50次
		//100次	100次
		//300次	300次
		//500次	500次
		private int down_times;
		
		//金币获得累计
		//获得9999金币
		private int get_free_coins;
		
		private FileUtils data;
		
		private Privedex.Info.Achievement[] achievements;
		
		private static MyAchievement instance = null;
		
		private MyEnvironment environment;
		
		private MyAchievement() {
			environment = MyEnvironment.GetInstance();
			data = FileUtils.getInstance();
			// Sized 28 so achievement numbers 1 to 27 index the array directly; slot 0 stays
			// empty.
			achievements = new Achievement[28];
			for(int i=1; i<=27; i++) {
				achievements[i] = environment.getAchievement(i);
			}

			// A missing key leaves the counter at its default of zero.
			string temp = read("once_time");
			if(temp != null) once_time = float.Parse(temp);
			
			temp = read("total_time");
			if(temp != null) total_time = float.Parse(temp);
			
			temp = read("continuous_days");
			if(temp != null) continuous_days = int.Parse(temp);
			
			temp = read("revive_times");
			if(temp != null) revive_times = int.Parse(temp);
			
			temp = read("down_times");
			if(temp != null) down_times = int.Parse(temp);
			
			temp = read("buy_cloth_times");
			if(temp != null) buy_cloth_times = int.Parse(temp);
			
			temp = read("buy_character_times");
			if(temp != null) buy_character_times = int.Parse(temp);
			
			temp = read("buy_item_times");
			if(temp != null) buy_item_times = int.Parse(temp);
			
			temp = read("get_free_coins");
			if(temp != null) get_free_coins = int.Parse(temp);
			
			
			temp = read("no_game_days");
			if(temp != null) no_game_days = int.Parse(temp);
		}
		
		public static MyAchievement GetInstance() {
			if(instance == null) {
				instance = new MyAchievement();
			}
			return instance;
		}
		
		/// <summary>
		/// Each key gets a "MyAchievement" prefix, so "down_times" is stored as
		/// "MyAchievementdown_times".
		/// </summary>
		private void write(string name, System.Object o) {
			data.WriteFile("MyAchievement"+name, o);
		}

		private string read(string name) {
			return data.ReadFile("MyAchievement"+name);
		}
		
		public int Freshman {
			// Returns 0 when MyEnvironment reports Freshman and 1 otherwise.
			get { if(environment.Freshman) return 0; else return 1; }
		}
		
		public float Once_time {
			get { return once_time; }
			set {
				// Keeps only the longest single session: setting 250 after 280 is ignored, and
				// reaching 300 seconds completes achievement 2.
				if(value <= once_time) return ;
				once_time = value;
				write("once_time", value);
				if(once_time >= 300) {
					Complete(2);
				}
			}
		}
		public float Total_time {
			get { return total_time; }
			set {
				if(value <= total_time) return ;
				total_time = value;
				if(total_time >= 3600) {
					Complete(3);
				}
				write("total_time", value);
			}
		}
		
		/// <summary>
		/// There is no check on the value here, so a smaller count overwrites the stored one; 7 or
		/// more completes achievement 4.
		/// </summary>
		public int Continuous_days {
			get { return continuous_days; }
			set {
				continuous_days = value;
				write("continuous_days", value);
				if(continuous_days >= 7) {
					Complete(4);
				}
			}
		}
		
		public int Revive_times {
			get { return revive_times; }
			set {
				revive_times = value;
				write("revive_times", value);
				// Every reached threshold is checked on each set, so jumping from 0 to 12
				// completes 10, 11 and 12 at once; Complete skips any already done.
				if(revive_times >= 1) {
					Complete(10);
				}
				if(revive_times >= 5) {
					Complete(11);
				}
				if(revive_times >= 10) {
					Complete(12);
				}
				if(revive_times >= 50) {
					Complete(13);
				}
				if(revive_times >= 100) {
					Complete(14);
				}
			}
		}
		
		public int Star {
			get { return environment.Star; }
		}
		
		public int Down_times {
			get { return down_times; }
			set {
				down_times = value;
				write("down_times", value);
				if(down_times >= 30) {
					Complete(19);
				}
				if(down_times >= 50) {
					Complete(20);
				}
				if(down_times >= 100) {
					Complete(21);
				}
				if(down_times >= 300) {
					Complete(22);
				}
				if(down_times >= 500) {
					Complete(23); 
				}
			}
		}
		
		public void Complete(int num) {
			Privedex.Info.Achievement a = achievements[num];
			// complete is 0 until unlocked; it is set to 1 and saved after the listeners run, so
			// later calls for the same number do nothing.
			if(a.complete == 0) {
				//记录成就完成
				Singleton<FlurryLogger>.Instance.Achievement_Complete(environment.game_days, achievements[num].name);
				
				if(onAchievementComplete != null) onAchievementComplete(a);
				
				a.complete = 1;
				a.save();
			} else {
				return ;
			}
		}
		
		//累计购买道具次数
		//购买衣服	1次
		//购买某个角色	1次
		//购买某个道具	1次
		private int buy_cloth_times;
		public int Buy_cloth_times {
			get { return buy_cloth_times; }
			set { buy_cloth_times = value;
				write("buy_cloth_times", value);
				if(buy_cloth_times >= 1) {
					Complete(24);
				}
			}
		}
		private int buy_character_times;
		public int Buy_character_times {
			get { return buy_character_times; }
			set { buy_character_times = value;
				write("buy_character_times", value);
				if(buy_character_times >= 1) {
					Complete(25);
				}
			}
		}
		private int buy_item_times;
		public int Buy_item_times {
			get { return buy_item_times; }
			set { buy_item_times = value;
				write("buy_item_times", value);
				if(buy_item_times >= 1) {
					Complete(26);
				}
			}
		}
		public int Get_free_coins {
			get { return get_free_coins; }
			set { get_free_coins = value;
				write("get_free_coins", value);
				if(get_free_coins >= 9999) {
					Complete(27);
				}
			}
		}
		
		public int No_game_days {
			get { return no_game_days; }
			set {
				// Unlike Once_time, an equal value passes here and is written again; only a
				// decrease is ignored.
				if(value < no_game_days) return ;
				no_game_days = value;
				write("no_game_days", value);
				if(no_game_days >= 7) {
					Complete(5);
				}
			}
		}
		
		public int Scene_complete(int num) {
			// A scene counts as done only when its complete value equals 1023 exactly.
			return environment.getScene(num).complete == 1023 ? 1 : 0;
		}
	}
}
