/*
 * Keeps the treasure groups as one JSON string in a static field, each group with the coins it
 * pays. Treasure rows point here through GroupTreasureRewardUID.
 */
using UnityEngine;

public class TreasureRewardData : MonoBehaviour
{
    /// <summary>
    /// AwardCoins is 100 times the group number, from 100 for TreasureGroup_1 up to 800 for
    /// TreasureGroup_8. For example, Banana belongs to TreasureGroup_2, which pays 200.
    /// </summary>
    public static string Data = @"
{""List"" : [

{""IsComplete"":1,""UID"":""TreasureGroup_1"",""ObjectType"":""TreasureGroup"",""No"":1,""Order"":1,""Name"":""Tools"",""AwardCoins"":100}
,

{""IsComplete"":1,""UID"":""TreasureGroup_2"",""ObjectType"":""TreasureGroup"",""No"":2,""Order"":2,""Name"":""Fruits"",""AwardCoins"":200}
,

{""IsComplete"":1,""UID"":""TreasureGroup_3"",""ObjectType"":""TreasureGroup"",""No"":3,""Order"":3,""Name"":""Heavy Objects"",""AwardCoins"":300}
,

{""IsComplete"":1,""UID"":""TreasureGroup_4"",""ObjectType"":""TreasureGroup"",""No"":4,""Order"":4,""Name"":""Junks"",""AwardCoins"":400}
,

{""IsComplete"":1,""UID"":""TreasureGroup_5"",""ObjectType"":""TreasureGroup"",""No"":5,""Order"":5,""Name"":""Toys"",""AwardCoins"":500}
,

{""IsComplete"":1,""UID"":""TreasureGroup_6"",""ObjectType"":""TreasureGroup"",""No"":6,""Order"":6,""Name"":""Trappings"",""AwardCoins"":600}
,

{""IsComplete"":1,""UID"":""TreasureGroup_7"",""ObjectType"":""TreasureGroup"",""No"":7,""Order"":7,""Name"":""Instruments"",""AwardCoins"":700}
,

{""IsComplete"":1,""UID"":""TreasureGroup_8"",""ObjectType"":""TreasureGroup"",""No"":8,""Order"":8,""Name"":""Treasure Chests"",""AwardCoins"":800}
]}
";
}
