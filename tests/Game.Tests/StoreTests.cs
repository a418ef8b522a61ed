using UnityEngine;
using Xunit;

// The store's answers: only a test plays the paid store ("paySuccess" to "_NGUI Debug"); MainTests shows the
// unpaid requests granting nothing.
public class StoreTests : GameTest
{
	[Fact]
	public void APaidAnswerGrantsThePack ()
	{
		Launch ();
		GameObject store = GameObject.Find ("_NGUI Debug");
		store.SendMessage ("paySuccess", "com.iap.diamond2");
		store.SendMessage ("paySuccess", "com.iap.powerMax");
		Assert.Equal (new[] { 60, 15, 15 }, new[] { env.Diamond, env.Max_power, env.Power });
	}

	[Fact]
	public void ARewardedVideoGivesADiamondOnlyWhenWatchedToTheEnd ()
	{
		Launch ();
		GameObject receiver = Host.Find ("AndroidReceiver");
		receiver.SendMessage ("onVideoHide");
		Assert.Equal (10, env.Diamond);
		receiver.SendMessage ("onVideoCompleted");
		receiver.SendMessage ("onVideoHide");
		Assert.Equal (11, env.Diamond);
	}
}
