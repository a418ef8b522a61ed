/*
 * Checks each MyEnvironment purchase against the save Launch starts from, 1000 coins and 10
 * diamonds, through return values and the balances left.
 */
using Privedex.Constant;
using Privedex.Info;
using Xunit;

// MyEnvironment's purchases: each pays its price, or refuses and takes nothing when short.
public class PurchaseTests : GameTest
{
	[Fact]
	public void BoostersCostCoinsAndCountUpTo99 ()
	{
		Launch ();
		// Booster 2 costs more than 1000 coins and booster 3 costs 200; at a count of 99 a
		// purchase is refused and nothing is charged.
		Assert.False (env.buyItem (2));
		Assert.Equal (1000, env.Cash);
		Assert.True (env.buyItem (3));
		Assert.Equal (800, env.Cash);
		Assert.Equal (1, env.getItem (3).count);
		env.getItem (3).count = 99;
		Assert.False (env.buyItem (3));
		Assert.Equal (800, env.Cash);
		Assert.Equal (99, env.getItem (3).count);
	}

	[Fact]
	public void CharactersAndOutfitsCostTheirCoinsOrDiamonds ()
	{
		Launch ();
		Character flash = env.getCharactor (2), woody = env.getCharactor (3);
		Clothes jeans = env.getCloth (1, 2);
		Assert.False (env.buyCharacter (ref flash));
		Assert.False (env.buyCharacter (ref woody));
		Assert.False (env.buyCloth (ref jeans));
		env.Cash = 8000;
		env.Diamond = 200;
		// With 8000 coins and 200 diamonds, the two characters and the outfit together use up both
		// balances exactly.
		Assert.True (env.buyCharacter (ref flash));
		Assert.True (env.buyCharacter (ref woody));
		Assert.True (env.buyCloth (ref jeans));
		Assert.Equal (new[] { 0, 0, 1, 1, 1 }, new[] { env.Cash, env.Diamond, flash.have, woody.have, jeans.have });
	}

	// Coin packs, and a refill that is paid, run through the shop in MainTests.
	[Fact]
	public void LevelsCostDiamondsAndNothingIsTakenWhenShort ()
	{
		Launch ();
		Level l = env.getLevel (2, 1);
		// A level costs 5 diamonds (10 to 5); then the other level and an energy refill are both
		// refused, and diamonds and energy stay as they were.
		Assert.True (env.buyLevel (l));
		Assert.Equal (1, l.have);
		Assert.False (env.buyLevel (env.getLevel (1, 2)));
		env.Power = 3;
		Assert.False (env.buyPower ());
		Assert.Equal (new[] { 5, 3 }, new[] { env.Diamond, env.Power });
	}

	[Fact]
	public void TheFirstReviveCostsCoinsThenDiamondsUpTo50 ()
	{
		Launch ();
		// Worked prices: revive 1 costs 100 coins (1000 to 900) and revive 2 costs 5 diamonds;
		// revive 20 costs 50, so it is refused with 5. 99 coins can't pay for revive 1, and only
		// the three paid revives count in Revive_times.
		Assert.True (env.buyResurrection (1));
		Assert.Equal (900, env.Cash);
		Assert.True (env.buyResurrection (2));
		Assert.Equal (5, env.Diamond);
		Assert.False (env.buyResurrection (20));
		env.Diamond = 50;
		Assert.True (env.buyResurrection (20));
		Assert.Equal (0, env.Diamond);
		env.Cash = 99;
		Assert.False (env.buyResurrection (1));
		Assert.Equal (99, env.Cash);
		Assert.Equal (3, MyAchievement.GetInstance ().Revive_times);
	}
}
