/*
 * Builds one lookup table of 134 game entries of eleven kinds, all inside the Init constructor.
 * Each entry goes through the same three steps: it is created with fixed defaults and a string
 * key, its own load() is called, and it is added to the shared table under that key. The blocks
 * run in a fixed order: boosters, outfits, characters, scenes, levels, coin packs, gem packs,
 * ranking rows, daily rewards, achievements and tips. The only state kept is the public hash
 * field, which callers read by key and must cast back to the entry's own type. Every load() runs
 * after its entry's defaults are assigned, so anything it writes wins over the values set here.
 */
namespace Privedex.Info
{
	using System.Collections;
	using UnityEngine;
	using ProtoBuf;

	/// <summary>
	/// Holds nothing but the table its constructor fills. Each new instance rebuilds all 134
	/// entries from scratch and calls load() on every one of them again. Two instances therefore
	/// hold separate entry objects, and changing an entry in one leaves the other untouched.
	/// </summary>
	public class Init
	{
		/// <summary>
		/// Maps string keys such as "item01" or "level_2_5" to entries of many unrelated types, so
		/// values come back as object and need a cast, for example (Level)hash["level_1_1"]. A key
		/// that is not present gives null, which the cast passes through and which only fails when
		/// a member is used. All kinds share one key space, so a new entry needs a key that no
		/// other kind uses. Hashtable does not keep insertion order, so enumerating it gives no
		/// reliable sequence. The field is public and writable, so outside code can add, remove or
		/// replace entries.
		/// </summary>
		public Hashtable hash = new Hashtable();

		/// <summary>
		/// Runs every block in sequence with no branching. Hashtable.Add throws ArgumentException
		/// when a key is already present, so a block copied without changing its key stops the
		/// constructor at that point and no Init is returned. The same happens if any load()
		/// throws.
		/// </summary>
		public Init ()
		{
			#region Item

			// Boosters. The time field matches the seconds named in each tip text: 7.0f for the
			// first and fourth, 5.0f for the shield and 15.0f for the freeze. speed and jump are
			// the amounts each booster adds and are 0 where it adds nothing.
			Item scooter = new Item();
			scooter.key = "item01";
			scooter.item_name = "靴子";
			scooter.item_coin = 500;
			scooter.item_diamond = 0;
			scooter.tips = "7秒内闪过";
			scooter.speed = 2.0f;
			scooter.jump = 0.0f;
			scooter.time = 7.0f;
			// count is 1 only on this booster, so it is the only one whose starting count before
			// load() is nonzero.
			scooter.count = 1;
			scooter.icon = "item_01";
			// load() is called only after every field, key included, has been set, so whatever it
			// assigns replaces these defaults. Moving the call above the assignments would let the
			// defaults overwrite anything it had loaded.
			scooter.load ();
			// The table key is read from the entry itself, so it equals the key assigned above
			// unless load() changes that field.
			hash.Add (scooter.key, scooter);

			Item shield = new Item();
			shield.key = "item02";
			shield.item_name = "盾";
			// The shield costs 2000 coins, four times the 500 of the first booster. No booster has
			// a diamond price; item_diamond is 0 on all four.
			shield.item_coin = 2000;
			shield.item_diamond = 0;
			shield.tips = "让你无敌5秒";
			shield.speed = 0.0f;
			shield.jump = 0.0f;
			shield.time = 5.0f;
			shield.count = 0;
			shield.icon = "item_02";
			shield.load ();
			hash.Add (shield.key, shield);

			Item icesicle = new Item();
			icesicle.key = "item03";
			icesicle.item_name = "冻结";
			// The freeze is the cheapest booster at 200 coins but lasts longest at 15.0f.
			icesicle.item_coin = 200;
			icesicle.item_diamond = 0;
			icesicle.tips = "停止时间记录15秒";
			icesicle.speed = 0.0f;
			icesicle.jump = 0.0f;
			icesicle.time = 15.0f;
			icesicle.count = 0;
			icesicle.icon = "item_03";
			icesicle.load ();
			hash.Add (icesicle.key, icesicle);

			Item paint = new Item();
			paint.key = "item04";
			paint.item_name = "涂料";
			paint.item_coin = 500;
			paint.item_diamond = 0;
			paint.tips = "提高运动能力7秒";
			// Paint is the only booster that raises both speed and jump, by 1.0f and 0.5f. The
			// first booster raises speed alone, by 2.0f.
			paint.speed = 1.0f;
			paint.jump = 0.5f;
			paint.time = 7.0f;
			paint.count = 0;
			paint.icon = "item_04";
			paint.load ();
			hash.Add (paint.key, paint);

			#endregion

			#region Clothes

			// Outfits use keys cloth_<character>_<n>, and char_id holds the character number as a
			// string. "1" therefore ties these entries to "char_1" only by matching text, not by
			// an object reference. The first outfit of each character has have = 1 and both prices
			// 0, so every character starts with one outfit owned.
			Clothes c1 = new Clothes();
			c1.key = "cloth_1_1";
			c1.item_name = "运动";
			c1.char_id = "1";
			c1.item_coin = 0;
			c1.item_diamond = 0;
			c1.tips = "";
			c1.have = 1;
			c1.load ();
			hash.Add (c1.key, c1);
			
			Clothes c2 = new Clothes();
			c2.key = "cloth_1_2";
			c2.item_name = "牛仔";
			c2.char_id = "1";
			// Paid outfits are priced only in coins; item_diamond stays 0 on all twelve. The
			// prices are 2000 and 7000 for character 1, 8000 and 3000 for character 2, and 12000
			// and 30000 for characters 3 and 4. The _2 outfit is therefore not always cheaper than
			// the _3.
			c2.item_coin = 2000;
			c2.item_diamond = 0;
			c2.tips = "";
			c2.have = 0;
			c2.load ();
			hash.Add (c2.key, c2);

			Clothes c3 = new Clothes();
			c3.key = "cloth_1_3";
			c3.item_name = "休闲";
			c3.char_id = "1";
			c3.item_coin = 7000;
			c3.item_diamond = 0;
			c3.tips = "";
			c3.have = 0;
			c3.load ();
			hash.Add (c3.key, c3);

			Clothes c5 = new Clothes();
			// Character 2's outfits follow the same pattern: _1 is owned and free, and the other
			// two are bought with coins.
			c5.key = "cloth_2_1";
			c5.item_name = "海滩";
			c5.char_id = "2";
			c5.item_coin = 0;
			c5.item_diamond = 0;
			c5.tips = "";
			c5.have = 1;
			c5.load ();
			hash.Add (c5.key, c5);

			Clothes c6 = new Clothes();
			c6.key = "cloth_2_2";
			c6.item_name = "湖人";
			c6.char_id = "2";
			// Here the _2 outfit costs 8000, more than the 3000 of cloth_2_3, which reverses the
			// order seen for the other characters.
			c6.item_coin = 8000;
			c6.item_diamond = 0;
			c6.tips = "";
			c6.have = 0;
			c6.load ();
			hash.Add (c6.key, c6);

			Clothes c7 = new Clothes();
			c7.key = "cloth_2_3";
			c7.item_name = "亚洲";
			c7.char_id = "2";
			c7.item_coin = 3000;
			c7.item_diamond = 0;
			c7.tips = "";
			c7.have = 0;
			c7.load ();
			hash.Add (c7.key, c7);

			Clothes c9 = new Clothes();
			// Characters 3 and 4 share identical outfit prices: 0, 12000 and 30000.
			c9.key = "cloth_3_1";
			c9.item_name = "西方";
			c9.char_id = "3";
			c9.item_coin = 0;
			c9.item_diamond = 0;
			c9.tips = "";
			c9.have = 1;
			c9.load ();
			hash.Add (c9.key, c9);

			Clothes c10 = new Clothes();
			c10.key = "cloth_3_2";
			c10.item_name = "墨西哥";
			c10.char_id = "3";
			c10.item_coin = 12000;
			c10.item_diamond = 0;
			c10.tips = "";
			c10.have = 0;
			c10.load ();
			hash.Add (c10.key, c10);
			
			Clothes c11 = new Clothes();
			c11.key = "cloth_3_3";
			c11.item_name = "伍迪";
			c11.char_id = "3";
			c11.item_coin = 30000;
			c11.item_diamond = 0;
			c11.tips = "";
			c11.have = 0;
			c11.load ();
			hash.Add (c11.key, c11);

			Clothes c13 = new Clothes();
			c13.key = "cloth_4_1";
			c13.item_name = "月亮";
			c13.char_id = "4";
			c13.item_coin = 0;
			c13.item_diamond = 0;
			c13.tips = "";
			c13.have = 1;
			c13.load ();
			hash.Add (c13.key, c13);

			Clothes c14 = new Clothes();
			c14.key = "cloth_4_2";
			c14.item_name = "迪马克";
			c14.char_id = "4";
			c14.item_coin = 12000;
			c14.item_diamond = 0;
			c14.tips = "";
			c14.have = 0;
			c14.load ();
			hash.Add (c14.key, c14);
			
			Clothes c15 = new Clothes();
			c15.key = "cloth_4_3";
			c15.item_name = "嗡嗡";
			c15.char_id = "4";
			c15.item_coin = 30000;
			c15.item_diamond = 0;
			c15.tips = "";
			c15.have = 0;
			c15.load ();
			hash.Add (c15.key, c15);

			#endregion

			#region Character
			
			// Characters keep life as an int and jump and speed as floats. Only char_1 starts
			// owned, with both prices 0. The two price fields are independent: char_2 costs 6000
			// coins, while char_3 and char_4 cost 200 and 220 diamonds with char_coin left at 0.
			// Code choosing a currency must check which price is nonzero.
			Character char1 = new Character();
			char1.key = "char_1";
			char1.name = "艾丽";
			char1.have = 1;
			char1.jump = 2.0f;
			char1.speed = 3.7f;
			char1.life = 3;
			char1.char_coin = 0;
			char1.char_diamond = 0;
			char1.load ();
			hash.Add (char1.key, char1);
			
			Character char2 = new Character();
			char2.key = "char_2";
			char2.name = "闪光";
			char2.have = 0;
			// char_2 trades jump for speed against char_1: 1.5f jump against 2.0f, but 4.0f speed
			// against 3.7f.
			char2.jump = 1.5f;
			char2.speed = 4.0f;
			char2.life = 3;
			char2.char_coin = 6000;
			char2.char_diamond = 0;
			char2.load ();
			hash.Add (char2.key, char2);

			Character char3 = new Character();
			char3.key = "char_3";
			char3.name = "伍迪";
			char3.have = 0;
			char3.jump = 2.0f;
			char3.speed = 4.5f;
			// life rises from 3 on the first two characters to 4 here and 5 on char_4. speed peaks
			// at 4.5f on this character and jump at 2.5f on char_4.
			char3.life = 4;
			char3.char_coin = 0;
			char3.char_diamond = 200;
			char3.load ();
			hash.Add (char3.key, char3);

			Character char4 = new Character();
			char4.key = "char_4";
			char4.name = "空间";
			char4.have = 0;
			char4.jump = 2.5f;
			char4.speed = 4.0f;
			char4.life = 5;
			char4.char_coin = 0;
			char4.char_diamond = 220;
			char4.load ();
			hash.Add (char4.key, char4);

			#endregion

			#region Scene

			// num repeats the digit in the key, so scene_3 has num 3 and groups the level_3_* keys
			// by naming alone. star rises 0, 20, 40, 80 and cost_diamond rises 0, 100, 150, 200,
			// so both values grow with each later scene. scene_1 is the only scene owned at the
			// start.
			Scene scene1 = new Scene ();
			scene1.key = "scene_1";
			scene1.have = 1;
			scene1.star = 0;
			scene1.cost_diamond = 0;
			scene1.num = 1;
			scene1.complete = 0;
			scene1.load ();
			hash.Add (scene1.key, scene1);

			Scene scene2 = new Scene ();
			scene2.key = "scene_2";
			scene2.have = 0;
			// From scene_2 on, star doubles each step after 20 (20, 40, 80), while cost_diamond
			// grows by 50 each step after 100.
			scene2.star = 20;
			scene2.cost_diamond = 100;
			scene2.num = 2;
			scene2.complete = 0;
			scene2.load ();
			hash.Add (scene2.key, scene2);

			Scene scene3 = new Scene ();
			scene3.key = "scene_3";
			scene3.have = 0;
			scene3.star = 40;
			scene3.cost_diamond = 150;
			scene3.num = 3;
			scene3.complete = 0;
			scene3.load ();
			hash.Add (scene3.key, scene3);

			Scene scene4 = new Scene ();
			scene4.key = "scene_4";
			scene4.have = 0;
			scene4.star = 80;
			scene4.cost_diamond = 200;
			scene4.num = 4;
			scene4.complete = 0;
			scene4.load ();
			hash.Add (scene4.key, scene4);

			#endregion

			#region Level

			// Forty levels, ten per scene, keyed level_<scene>_<n> with n from 1 to 10 and no zero
			// padding, so "level_1_10" and "level_1_1" are distinct keys. Only level_1_1 starts
			// with have = 1. best_time, star, score and complete start at 0 on every level.
			Level level11 = new Level();
			level11.key = "level_1_1";
			level11.have = 1;
			level11.target_time = 120;
			// Only this level has a default_time other than 1; all thirty-nine others use 1.
			level11.default_time = 54;
			level11.best_time = 0;
			level11.star = 0;
			level11.score = 0;
			level11.complete = 0;
			// cost is 5 times the scene number and is the same for all ten levels of a scene: 5
			// for scene 1, then 10, 15 and 20.
			level11.cost = 5;
			level11.load ();
			hash.Add (level11.key, level11);

			Level level12 = new Level();
			level12.key = "level_1_2";
			level12.have = 0;
			level12.target_time = 120;
			level12.default_time = 1;
			level12.best_time = 0;
			level12.star = 0;
			level12.score = 0;
			level12.complete = 0;
			level12.cost = 5;
			level12.load ();
			hash.Add (level12.key, level12);

			Level level13 = new Level();
			level13.key = "level_1_3";
			level13.have = 0;
			// From level_1_3 on, target_time drops from 120 to 90 for the rest of scene 1.
			level13.target_time = 90;
			level13.default_time = 1;
			level13.best_time = 0;
			level13.star = 0;
			level13.score = 0;
			level13.complete = 0;
			level13.cost = 5;
			level13.load ();
			hash.Add (level13.key, level13);

			Level level14 = new Level();
			level14.key = "level_1_4";
			level14.have = 0;
			level14.target_time = 90;
			level14.default_time = 1;
			level14.best_time = 0;
			level14.star = 0;
			level14.score = 0;
			level14.complete = 0;
			level14.cost = 5;
			level14.load ();
			hash.Add (level14.key, level14);

			Level level15 = new Level();
			level15.key = "level_1_5";
			level15.have = 0;
			level15.target_time = 90;
			level15.default_time = 1;
			level15.best_time = 0;
			level15.star = 0;
			level15.score = 0;
			level15.complete = 0;
			level15.cost = 5;
			level15.load ();
			hash.Add (level15.key, level15);

			Level level16 = new Level();
			level16.key = "level_1_6";
			level16.have = 0;
			level16.target_time = 90;
			level16.default_time = 1;
			level16.best_time = 0;
			level16.star = 0;
			level16.score = 0;
			level16.complete = 0;
			level16.cost = 5;
			level16.load ();
			hash.Add (level16.key, level16);

			Level level17 = new Level();
			level17.key = "level_1_7";
			level17.have = 0;
			level17.target_time = 90;
			level17.default_time = 1;
			level17.best_time = 0;
			level17.star = 0;
			level17.score = 0;
			level17.complete = 0;
			level17.cost = 5;
			level17.load ();
			hash.Add (level17.key, level17);

			Level level18 = new Level();
			level18.key = "level_1_8";
			level18.have = 0;
			level18.target_time = 90;
			level18.default_time = 1;
			level18.best_time = 0;
			level18.star = 0;
			level18.score = 0;
			level18.complete = 0;
			level18.cost = 5;
			level18.load ();
			hash.Add (level18.key, level18);

			Level level19 = new Level();
			level19.key = "level_1_9";
			level19.have = 0;
			level19.target_time = 90;
			level19.default_time = 1;
			level19.best_time = 0;
			level19.star = 0;
			level19.score = 0;
			level19.complete = 0;
			level19.cost = 5;
			level19.load ();
			hash.Add (level19.key, level19);

			Level level110 = new Level();
			level110.key = "level_1_10";
			level110.have = 0;
			level110.target_time = 90;
			level110.default_time = 1;
			level110.best_time = 0;
			level110.star = 0;
			level110.score = 0;
			level110.complete = 0;
			level110.cost = 5;
			level110.load ();
			hash.Add (level110.key, level110);
			
			// Scene 2 levels share target_time 60 and cost 10.
			Level level21 = new Level();
			level21.key = "level_2_1";
			level21.have = 0;
			level21.target_time = 60;
			level21.default_time = 1;
			level21.best_time = 0;
			level21.star = 0;
			level21.score = 0;
			level21.complete = 0;
			level21.cost = 10;
			level21.load ();
			hash.Add (level21.key, level21);

			Level level22 = new Level();
			level22.key = "level_2_2";
			level22.have = 0;
			level22.target_time = 60;
			level22.default_time = 1;
			level22.best_time = 0;
			level22.star = 0;
			level22.score = 0;
			level22.complete = 0;
			level22.cost = 10;
			level22.load ();
			hash.Add (level22.key, level22);

			Level level23 = new Level();
			level23.key = "level_2_3";
			level23.have = 0;
			level23.target_time = 60;
			level23.default_time = 1;
			level23.best_time = 0;
			level23.star = 0;
			level23.score = 0;
			level23.complete = 0;
			level23.cost = 10;
			level23.load ();
			hash.Add (level23.key, level23);

			Level level24 = new Level();
			level24.key = "level_2_4";
			level24.have = 0;
			level24.target_time = 60;
			level24.default_time = 1;
			level24.best_time = 0;
			level24.star = 0;
			level24.score = 0;
			level24.complete = 0;
			level24.cost = 10;
			level24.load ();
			hash.Add (level24.key, level24);

			Level level25 = new Level();
			level25.key = "level_2_5";
			level25.have = 0;
			level25.target_time = 60;
			level25.default_time = 1;
			level25.best_time = 0;
			level25.star = 0;
			level25.score = 0;
			level25.complete = 0;
			level25.cost = 10;
			level25.load ();
			hash.Add (level25.key, level25);

			Level level26 = new Level();
			level26.key = "level_2_6";
			level26.have = 0;
			level26.target_time = 60;
			level26.default_time = 1;
			level26.best_time = 0;
			level26.star = 0;
			level26.score = 0;
			level26.complete = 0;
			level26.cost = 10;
			level26.load ();
			hash.Add (level26.key, level26);

			Level level27 = new Level();
			level27.key = "level_2_7";
			level27.have = 0;
			level27.target_time = 60;
			level27.default_time = 1;
			level27.best_time = 0;
			level27.star = 0;
			level27.score = 0;
			level27.complete = 0;
			level27.cost = 10;
			level27.load ();
			hash.Add (level27.key, level27);

			Level level28 = new Level();
			level28.key = "level_2_8";
			level28.have = 0;
			level28.target_time = 60;
			level28.default_time = 1;
			level28.best_time = 0;
			level28.star = 0;
			level28.score = 0;
			level28.complete = 0;
			level28.cost = 10;
			level28.load ();
			hash.Add (level28.key, level28);

			Level level29 = new Level();
			level29.key = "level_2_9";
			level29.have = 0;
			level29.target_time = 60;
			level29.default_time = 1;
			level29.best_time = 0;
			level29.star = 0;
			level29.score = 0;
			level29.complete = 0;
			level29.cost = 10;
			level29.load ();
			hash.Add (level29.key, level29);

			Level level210 = new Level();
			level210.key = "level_2_10";
			level210.have = 0;
			level210.target_time = 60;
			level210.default_time = 1;
			level210.best_time = 0;
			level210.star = 0;
			level210.score = 0;
			level210.complete = 0;
			level210.cost = 10;
			level210.load ();
			hash.Add (level210.key, level210);
			
			// Scene 3 levels share target_time 45, the lowest of any scene, and cost 15.
			Level level31 = new Level();
			level31.key = "level_3_1";
			level31.have = 0;
			level31.target_time = 45;
			level31.default_time = 1;
			level31.best_time = 0;
			level31.star = 0;
			level31.score = 0;
			level31.complete = 0;
			level31.cost = 15;
			level31.load ();
			hash.Add (level31.key, level31);

			Level level32 = new Level();
			level32.key = "level_3_2";
			level32.have = 0;
			level32.target_time = 45;
			level32.default_time = 1;
			level32.best_time = 0;
			level32.star = 0;
			level32.score = 0;
			level32.complete = 0;
			level32.cost = 15;
			level32.load ();
			hash.Add (level32.key, level32);

			Level level33 = new Level();
			level33.key = "level_3_3";
			level33.have = 0;
			level33.target_time = 45;
			level33.default_time = 1;
			level33.best_time = 0;
			level33.star = 0;
			level33.score = 0;
			level33.complete = 0;
			level33.cost = 15;
			level33.load ();
			hash.Add (level33.key, level33);

			Level level34 = new Level();
			level34.key = "level_3_4";
			level34.have = 0;
			level34.target_time = 45;
			level34.default_time = 1;
			level34.best_time = 0;
			level34.star = 0;
			level34.score = 0;
			level34.complete = 0;
			level34.cost = 15;
			level34.load ();
			hash.Add (level34.key, level34);

			Level level35 = new Level();
			level35.key = "level_3_5";
			level35.have = 0;
			level35.target_time = 45;
			level35.default_time = 1;
			level35.best_time = 0;
			level35.star = 0;
			level35.score = 0;
			level35.complete = 0;
			level35.cost = 15;
			level35.load ();
			hash.Add (level35.key, level35);

			Level level36 = new Level();
			level36.key = "level_3_6";
			level36.have = 0;
			level36.target_time = 45;
			level36.default_time = 1;
			level36.best_time = 0;
			level36.star = 0;
			level36.score = 0;
			level36.complete = 0;
			level36.cost = 15;
			level36.load ();
			hash.Add (level36.key, level36);

			Level level37 = new Level();
			level37.key = "level_3_7";
			level37.have = 0;
			level37.target_time = 45;
			level37.default_time = 1;
			level37.best_time = 0;
			level37.star = 0;
			level37.score = 0;
			level37.complete = 0;
			level37.cost = 15;
			level37.load ();
			hash.Add (level37.key, level37);

			Level level38 = new Level();
			level38.key = "level_3_8";
			level38.have = 0;
			level38.target_time = 45;
			level38.default_time = 1;
			level38.best_time = 0;
			level38.star = 0;
			level38.score = 0;
			level38.complete = 0;
			level38.cost = 15;
			level38.load ();
			hash.Add (level38.key, level38);

			Level level39 = new Level();
			level39.key = "level_3_9";
			level39.have = 0;
			level39.target_time = 45;
			level39.default_time = 1;
			level39.best_time = 0;
			level39.star = 0;
			level39.score = 0;
			level39.complete = 0;
			level39.cost = 15;
			level39.load ();
			hash.Add (level39.key, level39);

			Level level310 = new Level();
			level310.key = "level_3_10";
			level310.have = 0;
			level310.target_time = 45;
			level310.default_time = 1;
			level310.best_time = 0;
			level310.star = 0;
			level310.score = 0;
			level310.complete = 0;
			level310.cost = 15;
			level310.load ();
			hash.Add (level310.key, level310);
			
			// Scene 4 goes back up to target_time 90 at cost 20, so target_time does not fall
			// steadily from scene to scene.
			Level level41 = new Level();
			level41.key = "level_4_1";
			level41.have = 0;
			level41.target_time = 90;
			level41.default_time = 1;
			level41.best_time = 0;
			level41.star = 0;
			level41.score = 0;
			level41.complete = 0;
			level41.cost = 20;
			level41.load ();
			hash.Add (level41.key, level41);

			Level level42 = new Level();
			level42.key = "level_4_2";
			level42.have = 0;
			level42.target_time = 90;
			level42.default_time = 1;
			level42.best_time = 0;
			level42.star = 0;
			level42.score = 0;
			level42.complete = 0;
			level42.cost = 20;
			level42.load ();
			hash.Add (level42.key, level42);

			Level level43 = new Level();
			level43.key = "level_4_3";
			level43.have = 0;
			level43.target_time = 90;
			level43.default_time = 1;
			level43.best_time = 0;
			level43.star = 0;
			level43.score = 0;
			level43.complete = 0;
			level43.cost = 20;
			level43.load ();
			hash.Add (level43.key, level43);

			Level level44 = new Level();
			level44.key = "level_4_4";
			level44.have = 0;
			level44.target_time = 90;
			level44.default_time = 1;
			level44.best_time = 0;
			level44.star = 0;
			level44.score = 0;
			level44.complete = 0;
			level44.cost = 20;
			level44.load ();
			hash.Add (level44.key, level44);

			Level level45 = new Level();
			level45.key = "level_4_5";
			level45.have = 0;
			level45.target_time = 90;
			level45.default_time = 1;
			level45.best_time = 0;
			level45.star = 0;
			level45.score = 0;
			level45.complete = 0;
			level45.cost = 20;
			level45.load ();
			hash.Add (level45.key, level45);

			Level level46 = new Level();
			level46.key = "level_4_6";
			level46.have = 0;
			level46.target_time = 90;
			level46.default_time = 1;
			level46.best_time = 0;
			level46.star = 0;
			level46.score = 0;
			level46.complete = 0;
			level46.cost = 20;
			level46.load ();
			hash.Add (level46.key, level46);

			Level level47 = new Level();
			level47.key = "level_4_7";
			level47.have = 0;
			level47.target_time = 90;
			level47.default_time = 1;
			level47.best_time = 0;
			level47.star = 0;
			level47.score = 0;
			level47.complete = 0;
			level47.cost = 20;
			level47.load ();
			hash.Add (level47.key, level47);

			Level level48 = new Level();
			level48.key = "level_4_8";
			level48.have = 0;
			level48.target_time = 90;
			level48.default_time = 1;
			level48.best_time = 0;
			level48.star = 0;
			level48.score = 0;
			level48.complete = 0;
			level48.cost = 20;
			level48.load ();
			hash.Add (level48.key, level48);

			Level level49 = new Level();
			level49.key = "level_4_9";
			level49.have = 0;
			level49.target_time = 90;
			level49.default_time = 1;
			level49.best_time = 0;
			level49.star = 0;
			level49.score = 0;
			level49.complete = 0;
			level49.cost = 20;
			level49.load ();
			hash.Add (level49.key, level49);

			Level level410 = new Level();
			level410.key = "level_4_10";
			level410.have = 0;
			// The last level is the only one with target_time 150, the largest in the table.
			level410.target_time = 150;
			level410.default_time = 1;
			level410.best_time = 0;
			level410.star = 0;
			level410.score = 0;
			level410.complete = 0;
			level410.cost = 20;
			level410.load ();
			hash.Add (level410.key, level410);
			
			#endregion

			#region Coin

			// Coin packs trade diamonds for coins at about 50 coins per diamond, improving
			// slightly with size. The rates are 1000/20 = 50, 2500/50 = 50, 6000/120 = 50,
			// 13000/250 = 52, 33000/650 ≈ 50.8 and 75000/1400 ≈ 53.6. tips holds the coin amount
			// as text and is not derived from coin, so changing one means changing the other by
			// hand.
			Coin coin1 = new Coin ();
			coin1.key = "coin1";
			coin1.cost_diamond = 20;
			coin1.tips = "1000";
			coin1.coin = 1000;
			coin1.load ();
			hash.Add (coin1.key, coin1);

			Coin coin2 = new Coin ();
			coin2.key = "coin2";
			coin2.cost_diamond = 50;
			coin2.tips = "2500";
			coin2.coin = 2500;
			coin2.load ();
			hash.Add (coin2.key, coin2);

			Coin coin3 = new Coin ();
			coin3.key = "coin3";
			coin3.cost_diamond = 120;
			coin3.tips = "6000";
			coin3.coin = 6000;
			coin3.load ();
			hash.Add (coin3.key, coin3);

			Coin coin4 = new Coin ();
			coin4.key = "coin4";
			coin4.cost_diamond = 250;
			coin4.tips = "13000";
			coin4.coin = 13000;
			coin4.load ();
			hash.Add (coin4.key, coin4);

			Coin coin5 = new Coin ();
			coin5.key = "coin5";
			coin5.cost_diamond = 650;
			coin5.tips = "33000";
			coin5.coin = 33000;
			coin5.load ();
			hash.Add (coin5.key, coin5);

			Coin coin6 = new Coin ();
			coin6.key = "coin6";
			// The largest coin pack costs 1400 diamonds, exactly the amount the largest gem pack
			// gives.
			coin6.cost_diamond = 1400;
			coin6.tips = "75000";
			coin6.coin = 75000;
			coin6.load ();
			hash.Add (coin6.key, coin6);

			#endregion

			#region Buck

			// Gem packs use a single float cost, unlike every other priced entry, and give whole
			// diamonds: 20 for 6.0, 50 for 15.0, 120 for 28.0, 250 for 58.0, 650 for 138.0 and
			// 1400 for 268.0. Diamonds per unit of cost grow from about 3.33 to about 5.22. Each
			// diamond amount equals one coin pack's cost_diamond, so every coin pack matches
			// exactly one gem pack. The keys are diamond1 to diamond6.
			Buck d1 = new Buck ();
			d1.key = "diamond1";
			d1.cost = 6.0f;
			d1.tips = "20";
			d1.diamond = 20;
			d1.load ();
			hash.Add (d1.key, d1);

			Buck d2 = new Buck ();
			d2.key = "diamond2";
			d2.cost = 15.0f;
			d2.tips = "50";
			d2.diamond = 50;
			d2.load ();
			hash.Add (d2.key, d2);

			Buck d3 = new Buck ();
			d3.key = "diamond3";
			d3.cost = 28.0f;
			d3.tips = "120";
			d3.diamond = 120;
			d3.load ();
			hash.Add (d3.key, d3);

			Buck d4 = new Buck ();
			d4.key = "diamond4";
			d4.cost = 58.0f;
			d4.tips = "250";
			d4.diamond = 250;
			d4.load ();
			hash.Add (d4.key, d4);

			Buck d5 = new Buck ();
			d5.key = "diamond5";
			d5.cost = 138.0f;
			d5.tips = "650";
			d5.diamond = 650;
			d5.load ();
			hash.Add (d5.key, d5);

			Buck d6 = new Buck ();
			d6.key = "diamond6";
			d6.cost = 268.0f;
			d6.tips = "1400";
			d6.diamond = 1400;
			d6.load ();
			hash.Add (d6.key, d6);

			#endregion

			#region MyRank

			// Ten default ranking rows, all named "com", with num giving positions 1 to 10. meter
			// falls strictly from 1000 to 55 as num rises, while time follows no order (64, 121,
			// 50, 83, ...). num therefore matches ordering by meter only. The table is unordered,
			// so code listing ranks must sort by num or meter itself.
			MyRank r1 = new MyRank();
			r1.key = "rank1";
			r1.time = 64;
			r1.name = "com";
			r1.meter = 1000;
			r1.num = 1;
			r1.load ();
			hash.Add (r1.key, r1);
			
			MyRank r2 = new MyRank();
			r2.key = "rank2";
			r2.time = 121;
			r2.name = "com";
			r2.meter = 628;
			r2.num = 2;
			r2.load ();
			hash.Add (r2.key, r2);

			MyRank r3 = new MyRank();
			r3.key = "rank3";
			r3.time = 50;
			r3.name = "com";
			r3.meter = 589;
			r3.num = 3;
			r3.load ();
			hash.Add (r3.key, r3);

			MyRank r4 = new MyRank();
			r4.key = "rank4";
			r4.time = 83;
			r4.name = "com";
			r4.meter = 536;
			r4.num = 4;
			r4.load ();
			hash.Add (r4.key, r4);

			MyRank r5 = new MyRank();
			r5.key = "rank5";
			r5.time = 215;
			r5.name = "com";
			r5.meter = 402;
			r5.num = 5;
			r5.load ();
			hash.Add (r5.key, r5);

			MyRank r6 = new MyRank();
			r6.key = "rank6";
			r6.time = 207;
			r6.name = "com";
			r6.meter = 353;
			r6.num = 6;
			r6.load ();
			hash.Add (r6.key, r6);

			MyRank r7 = new MyRank();
			r7.key = "rank7";
			r7.time = 318;
			r7.name = "com";
			r7.meter = 271;
			r7.num = 7;
			r7.load ();
			hash.Add (r7.key, r7);

			MyRank r8 = new MyRank();
			r8.key = "rank8";
			r8.time = 429;
			r8.name = "com";
			r8.meter = 197;
			r8.num = 8;
			r8.load ();
			hash.Add (r8.key, r8);

			MyRank r9 = new MyRank();
			r9.key = "rank9";
			r9.time = 156;
			r9.name = "com";
			r9.meter = 124;
			r9.num = 9;
			r9.load ();
			hash.Add (r9.key, r9);

			MyRank r10 = new MyRank();
			r10.key = "rank10";
			// time here is 782, the largest of the ten, on the row with the smallest meter.
			r10.time = 782;
			r10.name = "com";
			r10.meter = 55;
			r10.num = 10;
			r10.load ();
			hash.Add (r10.key, r10);

			#endregion

			#region DateAward

			// Seven daily rewards keyed date_award_1 to date_award_7. cash rises 150, 300, 400,
			// 500, 600, 800, 1000, and all seven together come to 3750. The day number appears
			// both in the key and in tips ("Day1"), so both must change together.
			DateAward award1 = new DateAward();
			award1.key = "date_award_1";
			award1.cash = 150;
			award1.tips = "Day1";
			award1.load ();
			hash.Add (award1.key, award1);

			DateAward award2 = new DateAward();
			award2.key = "date_award_2";
			award2.cash = 300;
			award2.tips = "Day2";
			award2.load ();
			hash.Add (award2.key, award2);

			DateAward award3 = new DateAward();
			award3.key = "date_award_3";
			award3.cash = 400;
			award3.tips = "Day3";
			award3.load ();
			hash.Add (award3.key, award3);

			DateAward award4 = new DateAward();
			award4.key = "date_award_4";
			award4.cash = 500;
			award4.tips = "Day4";
			award4.load ();
			hash.Add (award4.key, award4);

			DateAward award5 = new DateAward();
			award5.key = "date_award_5";
			award5.cash = 600;
			award5.tips = "Day5";
			award5.load ();
			hash.Add (award5.key, award5);

			DateAward award6 = new DateAward();
			award6.key = "date_award_6";
			award6.cash = 800;
			award6.tips = "Day6";
			award6.load ();
			hash.Add (award6.key, award6);

			DateAward award7 = new DateAward();
			award7.key = "date_award_7";
			// The last reward is 1000, the largest step up at 200 over the day before it.
			award7.cash = 1000;
			award7.tips = "Day7";
			award7.load ();
			hash.Add (award7.key, award7);

			#endregion

			#region Achievement

			// Twenty-seven achievements keyed achievement01 to achievement27 with a zero-padded
			// two-digit number, unlike the level and tip keys. All start with have and complete at
			// 0. reward ranges from 1 to 20, and target_num is the value each one counts toward.
			Achievement ach1 = new Achievement ();
			ach1.key = "achievement01";
			ach1.name = "完成教程";
			ach1.description = "完成教程";
			ach1.reward = 10;
			ach1.have = 0;
			ach1.complete = 0;
			ach1.icon = "chengjiu_12";
			ach1.target_num = 1;
			ach1.load ();
			hash.Add (ach1.key, ach1);

			Achievement ach2 = new Achievement ();
			ach2.key = "achievement02";
			ach2.name = "只是喜欢它";
			ach2.description = "玩游戏5分钟";
			ach2.reward = 2;
			ach2.have = 0;
			ach2.complete = 0;
			ach2.icon = "chengjiu_6";
			// target_num is in seconds here: 300 = 5 × 60 for the five-minute description, and
			// 3600 for the one-hour goal that follows.
			ach2.target_num = 300;
			ach2.load ();
			hash.Add (ach2.key, ach2);

			Achievement ach3 = new Achievement ();
			ach3.key = "achievement03";
			ach3.name = "身临其境的";
			ach3.description = "玩游戏1小时";
			ach3.reward = 5;
			ach3.have = 0;
			ach3.complete = 0;
			ach3.icon = "chengjiu_6";
			ach3.target_num = 3600;
			ach3.load ();
			hash.Add (ach3.key, ach3);

			Achievement ach4 = new Achievement ();
			ach4.key = "achievement04";
			ach4.name = "让人上瘾";
			ach4.description = "连续游戏7天";
			ach4.reward = 10;
			ach4.have = 0;
			ach4.complete = 0;
			ach4.icon = "chengjiu_2";
			// This and the next achievement both use target_num 7 for a count of days, not
			// seconds. The unit of target_num differs between achievements and is stored nowhere,
			// so code checking progress must know it for each key.
			ach4.target_num = 7;
			ach4.load ();
			hash.Add (ach4.key, ach4);

			Achievement ach5 = new Achievement ();
			ach5.key = "achievement05";
			ach5.name = "欢迎回来";
			ach5.description = "7天不玩游戏";
			ach5.reward = 5;
			ach5.have = 0;
			ach5.complete = 0;
			ach5.icon = "chengjiu_3";
			ach5.target_num = 7;
			ach5.load ();
			hash.Add (ach5.key, ach5);

			Achievement ach6 = new Achievement ();
			ach6.key = "achievement06";
			ach6.name = "初级跑者";
			ach6.description = "完成场景1";
			ach6.reward = 5;
			ach6.have = 0;
			ach6.complete = 0;
			ach6.icon = "chengjiu_4";
			// The four scene achievements all use target_num 1, with reward growing 5, 10, 15, 20
			// from scene 1 to scene 4.
			ach6.target_num = 1;
			ach6.load ();
			hash.Add (ach6.key, ach6);

			Achievement ach7 = new Achievement ();
			ach7.key = "achievement07";
			ach7.name = "新手跑者";
			ach7.description = "完成场景2";
			ach7.reward = 10;
			ach7.have = 0;
			ach7.complete = 0;
			ach7.icon = "chengjiu_4";
			ach7.target_num = 1;
			ach7.load ();
			hash.Add (ach7.key, ach7);

			Achievement ach8 = new Achievement ();
			ach8.key = "achievement08";
			ach8.name = "行家跑者";
			ach8.description = "完成场景3";
			ach8.reward = 15;
			ach8.have = 0;
			ach8.complete = 0;
			ach8.icon = "chengjiu_4";
			ach8.target_num = 1;
			ach8.load ();
			hash.Add (ach8.key, ach8);

			Achievement ach9 = new Achievement ();
			ach9.key = "achievement09";
			ach9.name = "惊奇跑酷";
			ach9.description = "完成场景4";
			ach9.reward = 20;
			ach9.have = 0;
			ach9.complete = 0;
			ach9.icon = "chengjiu_4";
			ach9.target_num = 1;
			ach9.load ();
			hash.Add (ach9.key, ach9);

			Achievement ach10 = new Achievement ();
			ach10.key = "achievement10";
			ach10.name = "幸存者";
			ach10.description = "复活1次";
			ach10.reward = 1;
			ach10.have = 0;
			ach10.complete = 0;
			ach10.icon = "chengjiu_5";
			// Five tiers share icon chengjiu_5, with target_num 1, 5, 10, 50, 100 and reward 1, 2,
			// 3, 5, 10. Icons are reused across tiers, so an icon does not identify an
			// achievement.
			ach10.target_num = 1;
			ach10.load ();
			hash.Add (ach10.key, ach10);

			Achievement ach11 = new Achievement ();
			ach11.key = "achievement11";
			ach11.name = "勇敢者";
			ach11.description = "复活5次";
			ach11.reward = 2;
			ach11.have = 0;
			ach11.complete = 0;
			ach11.icon = "chengjiu_5";
			ach11.target_num = 5;
			ach11.load ();
			hash.Add (ach11.key, ach11);

			Achievement ach12 = new Achievement ();
			ach12.key = "achievement12";
			ach12.name = "超级幸存者";
			ach12.description = "复活10次";
			ach12.reward = 3;
			ach12.have = 0;
			ach12.complete = 0;
			ach12.icon = "chengjiu_5";
			ach12.target_num = 10;
			ach12.load ();
			hash.Add (ach12.key, ach12);

			Achievement ach13 = new Achievement ();
			ach13.key = "achievement13";
			ach13.name = "不可思议幸存者";
			ach13.description = "复活50次";
			ach13.reward = 5;
			ach13.have = 0;
			ach13.complete = 0;
			ach13.icon = "chengjiu_5";
			ach13.target_num = 50;
			ach13.load ();
			hash.Add (ach13.key, ach13);

			Achievement ach14 = new Achievement ();
			ach14.key = "achievement14";
			ach14.name = "疯狂的幸存者";
			ach14.description = "复活100次";
			ach14.reward = 10;
			ach14.have = 0;
			ach14.complete = 0;
			ach14.icon = "chengjiu_5";
			ach14.target_num = 100;
			ach14.load ();
			hash.Add (ach14.key, ach14);

			Achievement ach15 = new Achievement ();
			ach15.key = "achievement15";
			ach15.name = "青铜";
			ach15.description = "获得30颗星";
			ach15.reward = 2;
			ach15.have = 0;
			ach15.complete = 0;
			ach15.icon = "chengjiu_7";
			// The star tiers step by 30 (30, 60, 90, 120) and share icon chengjiu_7.
			ach15.target_num = 30;
			ach15.load ();
			hash.Add (ach15.key, ach15);

			Achievement ach16 = new Achievement ();
			ach16.key = "achievement16";
			ach16.name = "白银";
			ach16.description = "获得60颗星";
			ach16.reward = 3;
			ach16.have = 0;
			ach16.complete = 0;
			ach16.icon = "chengjiu_7";
			ach16.target_num = 60;
			ach16.load ();
			hash.Add (ach16.key, ach16);

			Achievement ach17 = new Achievement ();
			ach17.key = "achievement17";
			ach17.name = "黄金";
			ach17.description = "获得90颗星";
			ach17.reward = 5;
			ach17.have = 0;
			ach17.complete = 0;
			ach17.icon = "chengjiu_7";
			ach17.target_num = 90;
			ach17.load ();
			hash.Add (ach17.key, ach17);

			Achievement ach18 = new Achievement ();
			ach18.key = "achievement18";
			ach18.name = "传说";
			ach18.description = "获得120颗星";
			ach18.reward = 10;
			ach18.have = 0;
			ach18.complete = 0;
			ach18.icon = "chengjiu_7";
			ach18.target_num = 120;
			ach18.load ();
			hash.Add (ach18.key, ach18);

			Achievement ach19 = new Achievement ();
			ach19.key = "achievement19";
			ach19.name = "跑的发燥";
			ach19.description = "被击倒30次";
			ach19.reward = 1;
			ach19.have = 0;
			ach19.complete = 0;
			ach19.icon = "chengjiu_8";
			// The five chengjiu_8 tiers use target_num 30, 50, 100, 300, 500, with reward again 1,
			// 2, 3, 5, 10.
			ach19.target_num = 30;
			ach19.load ();
			hash.Add (ach19.key, ach19);

			Achievement ach20 = new Achievement ();
			ach20.key = "achievement20";
			ach20.name = "跑的发热";
			ach20.description = "被击倒50次";
			ach20.reward = 2;
			ach20.have = 0;
			ach20.complete = 0;
			ach20.icon = "chengjiu_8";
			ach20.target_num = 50;
			ach20.load ();
			hash.Add (ach20.key, ach20);

			Achievement ach21 = new Achievement ();
			ach21.key = "achievement21";
			ach21.name = "跑的发狂";
			ach21.description = "被击倒100次";
			ach21.reward = 3;
			ach21.have = 0;
			ach21.complete = 0;
			ach21.icon = "chengjiu_8";
			ach21.target_num = 100;
			ach21.load ();
			hash.Add (ach21.key, ach21);

			Achievement ach22 = new Achievement ();
			ach22.key = "achievement22";
			ach22.name = "跑的发疯";
			ach22.description = "被击倒300次";
			ach22.reward = 5;
			ach22.have = 0;
			ach22.complete = 0;
			ach22.icon = "chengjiu_8";
			ach22.target_num = 300;
			ach22.load ();
			hash.Add (ach22.key, ach22);

			Achievement ach23 = new Achievement ();
			ach23.key = "achievement23";
			ach23.name = "跑到传说";
			ach23.description = "被击倒500次";
			ach23.reward = 10;
			ach23.have = 0;
			ach23.complete = 0;
			ach23.icon = "chengjiu_8";
			ach23.target_num = 500;
			ach23.load ();
			hash.Add (ach23.key, ach23);

			Achievement ach24 = new Achievement ();
			ach24.key = "achievement24";
			ach24.name = "定制";
			ach24.description = "购买定制项";
			ach24.reward = 5;
			ach24.have = 0;
			ach24.complete = 0;
			ach24.icon = "chengjiu_10";
			// The three purchase achievements that follow each need target_num 1 and give reward
			// 5.
			ach24.target_num = 1;
			ach24.load ();
			hash.Add (ach24.key, ach24);

			Achievement ach25 = new Achievement ();
			ach25.key = "achievement25";
			ach25.name = "属性++";
			ach25.description = "购买一个新角色";
			ach25.reward = 5;
			ach25.have = 0;
			ach25.complete = 0;
			ach25.icon = "chengjiu_11";
			ach25.target_num = 1;
			ach25.load ();
			hash.Add (ach25.key, ach25);

			Achievement ach26 = new Achievement ();
			ach26.key = "achievement26";
			ach26.name = "特殊的助推器";
			ach26.description = "购买专用助推器";
			ach26.reward = 5;
			ach26.have = 0;
			ach26.complete = 0;
			ach26.icon = "chengjiu_9";
			ach26.target_num = 1;
			ach26.load ();
			hash.Add (ach26.key, ach26);

			Achievement ach27 = new Achievement ();
			ach27.key = "achievement27";
			ach27.name = "免费金币";
			ach27.description = "免费获得9999枚金币";
			ach27.reward = 5;
			ach27.have = 0;
			ach27.complete = 0;
			ach27.icon = "chengjiu_1";
			// At 9999 this is the largest target_num of any achievement, and its reward is still
			// only 5.
			ach27.target_num = 9999;
			ach27.load ();
			hash.Add (ach27.key, ach27);
			
			#endregion

			#region Tips
			
			// Fourteen text-only entries keyed Tip_1 to Tip_14 with a capital T. String keys in a
			// Hashtable compare case-sensitively, so "tip_1" finds nothing. There is no Tip_0, so
			// code that picks a tip by number must form keys from 1 to 14.
			Tips tip1 = new Tips ();
			tip1.key = "Tip_1";
			tip1.text = "左手向右滑动就可以跑了";
			tip1.load ();
			hash.Add (tip1.key, tip1);

			Tips tip2 = new Tips ();
			tip2.key = "Tip_2";
			tip2.text = "滑动左手向前或向后移动";
			tip2.load ();
			hash.Add (tip2.key, tip2);

			Tips tip3 = new Tips ();
			tip3.key = "Tip_3";
			tip3.text = "点击屏幕右侧跳跃";
			tip3.load ();
			hash.Add (tip3.key, tip3);
			
			Tips tip4 = new Tips ();
			tip4.key = "Tip_4";
			tip4.text = "把你的左手拇指向下蹲下";
			tip4.load ();
			hash.Add (tip4.key, tip4);

			Tips tip5 = new Tips ();
			tip5.key = "Tip_5";
			tip5.text = "当你移动时，你会向前跳";
			tip5.load ();
			hash.Add (tip5.key, tip5);

			Tips tip6 = new Tips ();
			tip6.key = "Tip_6";
			tip6.text = "如果你倒了轻敲屏幕起来";
			tip6.load ();
			hash.Add (tip6.key, tip6);

			Tips tip7 = new Tips ();
			tip7.key = "Tip_7";
			tip7.text = "通过锤子得到星星";
			tip7.load ();
			hash.Add (tip7.key, tip7);

			Tips tip8 = new Tips ();
			tip8.key = "Tip_8";
			tip8.text = "有时候你可以躺在平台的边缘";
			tip8.load ();
			hash.Add (tip8.key, tip8);
			
			Tips tip9 = new Tips ();
			tip9.key = "Tip_9";
			tip9.text = "小心落下的球他们从不错过慢的人";
			tip9.load ();
			hash.Add (tip9.key, tip9);

			Tips tip10 = new Tips ();
			tip10.key = "Tip_10";
			tip10.text = "调整你的跳跃在空中左右滑动你的左手拇指";
			tip10.load ();
			hash.Add (tip10.key, tip10);

			Tips tip11 = new Tips ();
			tip11.key = "Tip_11";
			tip11.text = "你不能选择一个你没有购买的角色来开始游戏";
			tip11.load ();
			hash.Add (tip11.key, tip11);
			
			Tips tip12 = new Tips ();
			tip12.key = "Tip_12";
			tip12.text = "使用助推器会让你的挑战更容易";
			tip12.load ();
			hash.Add (tip12.key, tip12);

			Tips tip13 = new Tips ();
			tip13.key = "Tip_13";
			tip13.text = "随着时间的推移，你会失去一颗星星";
			tip13.load ();
			hash.Add (tip13.key, tip13);

			Tips tip14 = new Tips ();
			tip14.key = "Tip_14";
			// This is the last entry added, so the table holds all 134 entries only once this Add
			// returns.
			tip14.text = "游戏设置可以重新打开重播模式";
			tip14.load ();
			hash.Add (tip14.key, tip14);
			
			#endregion
		}
	}
}
