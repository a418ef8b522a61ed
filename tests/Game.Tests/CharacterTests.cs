/*
 * Drives the character page as a player would. Stored values are written before ToCharacter
 * reaches the page, then named objects are clicked. Results are read back from the MyEnvironment
 * singleton, from which objects are shown and from the loaded scene name. Characters, outfits and
 * boosters are each chosen and then either bought through a confirm step or refused, with the
 * matching shop page opened. Next is checked for its energy cost, its offer of an unowned
 * character and its endless branch.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// The character page (jobs 16-19).
public class CharacterTests : MenuTest
{
	/// <summary>
	/// 7000 coins cover character 2's price of 6000, leaving 1000. Character 3 is then not bought:
	/// diamonds stay at 10 and the diamond shop page opens instead, so a shortfall charges nothing.
	/// </summary>
	[Fact]
	public void AChosenCharacterShowsItsStatsAndIsBoughtThroughTheQuickBuy ()
	{
		Write ("cash", 7000);
		ToCharacter ();
		Click ("character_2");
		Assert.Equal (2, env.Character);
		Assert.Equal (new[] { false, true }, new[] { Shown ("model_1"), Shown ("model_2") });
		// Each stat is checked at the edge of its bar strip: one bar that shows and the next that
		// doesn't.
		Assert.Equal (new[] { true, false, true, false, true, false }, new[] { "speed_3", "speed_4", "jump_1", "jump_2", "heart_3",
			"heart_4" }.Select (Shown));
		Click ("character_2/buy_chararcter");
		// The label is compared exactly, trailing space included.
		Assert.Equal ("6000 来 ", Text ("fast_buy/body/cost"));
		// Only the coin icon shows beside the price, so character 2 is paid in coins.
		Assert.Equal (new[] { true, false }, new[] { Shown ("fast_buy/cash"), Shown ("fast_buy/diamond") });
		Click ("fast_buy_yes");
		Assert.Equal (1000, env.Cash);
		Assert.Equal (1, env.getCharactor (2).have);
		Assert.False (Shown ("fast_buy"));
		Assert.False (Shown ("character_2/buy_chararcter"));
		Assert.True (Shown ("character_2/have"));
		Click ("character_3/buy_chararcter");
		Click ("fast_buy_yes");
		Assert.Equal (10, env.Diamond);
		Assert.True (Shown ("shop/page_diamond"));
	}

	/// <summary>
	/// 3000 coins pay for outfit 2's 2000, leaving 1000, which falls short for outfit 3: that
	/// outfit stays unowned and the coin shop opens.
	/// </summary>
	[Fact]
	public void AChosenOutfitDressesTheModelAndIsBoughtWithCoins ()
	{
		Write ("cash", 3000);
		ToCharacter ();
		Click ("tab_cloth/off");
		Assert.Equal ("2000", Text ("cloth_2/buy_cloth/cost"));
		Click ("cloth_2");
		Assert.Equal (2, env.Cloth);
		// Choosing the outfit changes the material on model_1 at once, before it is bought.
		Assert.Equal ("cloth_1_2", Host.Find ("model_1").GetComponent<SkinnedMeshRenderer> ().material.name);
		Click ("cloth_2/buy_cloth");
		Click ("fast_buy_yes");
		Assert.Equal (1000, env.Cash);
		Assert.Equal (1, env.getCloth (1, 2).have);
		Assert.False (Shown ("cloth_2/buy_cloth"));
		Click ("cloth_3/buy_cloth");
		Click ("fast_buy_yes");
		Assert.Equal (0, env.getCloth (1, 3).have);
		Assert.True (Shown ("shop/page_cash"));
		ToCharacter ();
		Go ("next");
		// The run started after next dresses the player in the same material; StartsWith leaves
		// room for a suffix on the player's material name.
		Assert.StartsWith ("cloth_1_2", GameController.instance.playerController.GetComponentInChildren<SkinnedMeshRenderer> ().material.name);
	}

	/// <summary>
	/// The starting 1000 coins pay 200 for one of booster 3, leaving 800. That is short for booster
	/// 2, so coins stay at 800 and the coin shop opens.
	/// </summary>
	[Fact]
	public void BoostersAreChosenBoughtWithCoinsAndExplained ()
	{
		ToCharacter ();
		UISprite chosen = Host.Find ("item_page/icon").GetComponent<UISprite> ();
		Assert.Equal (env.getItem (1).icon, chosen.spriteName);
		Click ("item_page");
		Click ("item_3");
		Assert.Equal (3, env.Item);
		// With a chosen booster that isn't owned, the slot shows the Item_Shop_jia sprite with its
		// TweenAlpha running. Buying one swaps in the booster's own icon and stops the tween.
		Assert.Equal ("Item_Shop_jia", chosen.spriteName);
		Assert.True (chosen.GetComponent<TweenAlpha> ().enabled);
		Click ("item_3/buy_item");
		Assert.Equal (800, env.Cash);
		Assert.Equal ("1", Text ("item_3/shuliang"));
		Assert.Equal (env.getItem (3).icon, chosen.spriteName);
		Assert.False (chosen.GetComponent<TweenAlpha> ().enabled);
		Click ("item_2/buy_item");
		Assert.Equal (800, env.Cash);
		Assert.True (Shown ("shop/page_cash"));
		// The shop is closed first so the booster's information button can be clicked.
		Click ("shop_quit");
		Click ("item_2/item_information");
		Assert.Equal (env.getItem (2).tips, Text ("item_tips/information"));
		Click ("item_tips_ok");
		Assert.False (Shown ("item_tips"));
	}

	/// <summary>
	/// One energy of the starting 10 is spent, leaving 9. Playing loads after one frame, and a
	/// touch starts the run, which swaps the menu music for the first playing track.
	/// </summary>
	[Fact]
	public void NextSpendsEnergyAndStartsTheRunAndItsMusic ()
	{
		ToCharacter ();
		Click ("next");
		Host.Frames (1);
		Assert.Equal ("Playing", Application.loadedLevelName);
		Assert.Equal (9, env.Power);
		Host.Touch (600, 240);
		Assert.True (GameController.instance.gamestart);
		Assert.Equal (new[] { false, true }, new[] { Host.Find ("Music_Menu").audio.isPlaying, Host.Find ("Music_Playing_1").audio.isPlaying });
	}

	/// <summary>
	/// With no energy, next stays on the character page and opens the energy page of the shop.
	/// </summary>
	[Fact]
	public void WithoutEnergyNextOpensTheEnergyShop ()
	{
		Write ("power", 0);
		ToCharacter ();
		Go ("next");
		Assert.Equal ("Character", Application.loadedLevelName);
		Assert.True (Shown ("shop/page_power"));
	}

	/// <summary>
	/// Character 4 is unowned, so next offers it at 220 in the quick buy. Declining puts character
	/// 1 back and still loads Playing.
	/// </summary>
	[Fact]
	public void NextWithAnUnownedCharacterOffersItAndDecliningRunsWithTheFirst ()
	{
		ToCharacter ();
		Click ("character_4");
		Click ("next");
		Assert.Equal ("220 来 ", Text ("fast_buy/body/cost"));
		Go ("fast_buy_no");
		Assert.Equal (1, env.Character);
		Assert.Equal ("Playing", Application.loadedLevelName);
	}

	/// <summary>
	/// Novice set to yes and stage 1 marked complete with 1023 open the endless button. From the
	/// character page reached that way, back goes to Main rather than the level list, and next
	/// loads Endless instead of Playing.
	/// </summary>
	[Fact]
	public void InEndlessModeNextStartsEndlessAndBackLeadsToTheMenu ()
	{
		Write ("Novice", "yes");
		Write ("scene_1.complete", 1023);
		Launch ();
		Go ("endless");
		Go ("back");
		Assert.Equal ("Main", Application.loadedLevelName);
		Go ("endless");
		Go ("next");
		Assert.Equal ("Endless", Application.loadedLevelName);
	}
}
