/*
 * Exercises three helpers outside the scenes: the Record replay buffer on a bare GameObject,
 * ProtoBufHelper on a WipeOutRequest with nested users, and the JsonDoodle extension methods that
 * turn objects into dictionaries and lists and back. Each test builds its own input and compares
 * the values that come back.
 */
using System.Collections.Generic;
using System.Linq;
using JsonDoodle;
using Record = Privedex.Replay.Record;
using proto.wipeout;
using UnityEngine;
using Xunit;

// The replay recorder, the protobuf helper and the JSON structure converters.
public class LibraryTests : GameTest
{
	/// <summary>
	/// Three snapshots are taken at x 0, 1, 2 with yaw 0, 30, 60. replay(1) restores x 1 and yaw
	/// 30; after remove(2), replay(0) gives x 2, so the two oldest snapshots are gone and index 0
	/// now names the last.
	/// </summary>
	[Fact]
	public void RecordReplaysWhatItRecorded ()
	{
		GameObject ball = new GameObject ("ball");
		Record r = new Record (ball);
		for (int i = 0; i < 3; i++) {
			ball.transform.position = new Vector3 (i, 0, 0);
			ball.transform.rotation = Quaternion.Euler (0, 30 * i, 0);
			r.add ();
		}
		r.replay (1);
		Assert.Equal (1f, ball.transform.position.x);
		// Three decimal places absorb the float error of going through Euler angles.
		Assert.Equal (30f, ball.transform.eulerAngles.y, 3);
		r.remove (2);
		r.replay (0);
		Assert.Equal (2f, ball.transform.position.x);
	}

	/// <summary>
	/// The request goes through the generic pair and then the object-and-Type pair. POST's code
	/// reads back as 1, the long time keeps all 13 digits, and both users come back in order with
	/// time 3, the length of each name.
	/// </summary>
	[Fact]
	public void ProtoBufHelperRoundTripsAWipeOutRequestWithUsers ()
	{
		WipeOutRequest q = new WipeOutRequest ();
		q.code = (uint)WipeOutRequest.Codes.POST;
		q.id = "me";
		q.time = 1234567890123;
		foreach (string n in new[] { "ann", "bob" }) {
			WipeOutRequest.RankData u = new WipeOutRequest.RankData ();
			u.id = n;
			u.name = n.ToUpper ();
			u.time = n.Length;
			q.users.Add (u);
		}
		var back = ProtoBufHelper.Deserialize<WipeOutRequest> (ProtoBufHelper.Serialize (q));
		var again = (WipeOutRequest)ProtoBufHelper.DeserializeBytes (ProtoBufHelper.SerializeObject (back), typeof(WipeOutRequest));
		Assert.Equal (new object[] { 1u, "me", 1234567890123L }, new object[] { again.code, again.id, again.time });
		Assert.Equal ("ann ANN 3,bob BOB 3", string.Join (",", again.users.Select (u => u.id + " " + u.name + " " + u.time)));
	}

	/// <summary>
	/// Holds untyped list and dictionary values, which the converter can carry across as they are.
	/// </summary>
	public class Profile
	{
		public string Name { get; set; }
		public List<object> Scores { get; set; }
		public Dictionary<string, object> Stars { get; set; }
	}

	/// <summary>
	/// The ints stay ints through the round trip because no parser sits in between, and a bare
	/// List&lt;int&gt; round-trips as well.
	/// </summary>
	[Fact]
	public void JsonDoodleRoundTripsAnObjectWithAListAndADictionary ()
	{
		Profile p = new Profile { Name = "ann", Scores = new List<object> { 5, 7 }, Stars = new Dictionary<string, object> { { "1-1", 3 } } };
		object json = p.FromObjectToJsonStructure ();
		Assert.IsType<Dictionary<string, object>> (json);
		Profile back = json.FromJsonStructureToObject<Profile> ();
		Assert.Equal ("ann", back.Name);
		Assert.Equal (new object[] { 5, 7 }, back.Scores);
		Assert.Equal (3, back.Stars ["1-1"]);
		Assert.Equal (new List<int> { 5, 7 }, new List<int> { 5, 7 }.FromObjectToJsonStructure ().FromJsonStructureToObject<List<int>> ());
	}

	/// <summary>
	/// Best has only a getter computed from Times, so rebuilding must leave it alone; it reads 75,
	/// the smaller of 80 and 75.
	/// </summary>
	public class Card
	{
		public List<int> Times { get; set; }
		public Dictionary<string, int> Stars { get; set; }
		public Profile Owner { get; set; }
		public int Best { get { return Times.Min (); } }
		public Vector3 At { get; set; }
	}

	[Fact]
	public void JsonDoodleFlattensANestedObjectAndRebuildsTypedListsAndDictionaries ()
	{
		Card c = new Card { Times = new List<int> { 80, 75 }, Owner = new Profile { Name = "ann" }, At = Vector3.up };
		// A nested object becomes a dictionary of its own, here under Owner.
		var json = (Dictionary<string, object>)c.FromObjectToJsonStructure ();
		Assert.Equal ("ann", Assert.IsType<Dictionary<string, object>> (json ["Owner"]) ["Name"]);
		// Numbers as a JSON parser gives them: longs.
		json ["Times"] = new List<object> { 80L, 75L };
		json ["Stars"] = new Dictionary<string, object> { { "1-1", 3L } };
		// Longs are narrowed back to int for List<int> and Dictionary<string, int>, and the
		// Vector3 survives the trip.
		Card back = json.FromJsonStructureToObject<Card> ();
		Assert.Equal (new List<int> { 80, 75 }, back.Times);
		Assert.Equal (3, back.Stars ["1-1"]);
		Assert.Equal ("ann", back.Owner.Name);
		Assert.Equal (75, back.Best);
		Assert.Equal (Vector3.up, back.At);
	}
}
