/*
 * Keeps the treasure table as one JSON string in a static field: 32 items, each with a Probability
 * value, a grade and the locations where it can turn up. Each item points to its coin group
 * through GroupTreasureRewardUID, which matches a UID in the treasure group table. Each item
 * points to its locations through LocationSceneUID, which matches Scene UIDs in the location
 * table. No runs from 1 to 32 across the whole list, while Order restarts at 1 inside each group
 * of four. Grade strings start with a digit, from 0_E to 4_A, and the grade rises with the group:
 * group 1 is E, groups 2 to 3 are D, 4 to 5 are C, 6 to 7 are B and 8 is A.
 */
using UnityEngine;

/// <summary>
/// Probability values are not percentages and don't add to 100 anywhere. Group 1 totals 7+9+9+6 =
/// 31, groups 2 and 3 total 50 each, and the full list totals 336. Per location the totals differ
/// as well: Scene_1 holds only Wrench, Scissors, Screwdriver and Knife, for 31. Scene_2 holds six
/// items for 68. Scene_8 holds only the four group 8 chests, for 43. Scene_10 and Scene_12 collect
/// items from many groups, while no item lists Scene_8 together with another location.
/// </summary>
public class TreasureData : MonoBehaviour
{
    /// <summary>
    /// LocationSceneUID is one comma-separated string in which every UID, including the last, is
    /// followed by a comma. Because of that, searching for "Scene_1," does not hit "Scene_10," or
    /// "Scene_12,", while a bare "Scene_1" would match all three. A plain split on commas of
    /// "Scene_1,Scene_2,Scene_10," gives four parts, and the last part is empty.
    /// </summary>
    public static string Data = @"
{""List"" : [

{""IsComplete"":1,""UID"":""Treasure_1"",""ObjectType"":""Treasure"",""No"":1,""Order"":1,""Name"":""Wrench"",""GroupTreasureRewardUID"":""TreasureGroup_1"",""Probability"":7,""Grade"":""0_E"",""LocationSceneUID"":""Scene_1,""}
,

{""IsComplete"":1,""UID"":""Treasure_2"",""ObjectType"":""Treasure"",""No"":2,""Order"":2,""Name"":""Scissors"",""GroupTreasureRewardUID"":""TreasureGroup_1"",""Probability"":9,""Grade"":""0_E"",""LocationSceneUID"":""Scene_1,Scene_2,Scene_10,""}
,

{""IsComplete"":1,""UID"":""Treasure_3"",""ObjectType"":""Treasure"",""No"":3,""Order"":3,""Name"":""Screwdriver"",""GroupTreasureRewardUID"":""TreasureGroup_1"",""Probability"":9,""Grade"":""0_E"",""LocationSceneUID"":""Scene_1,Scene_2,Scene_12,""}
,

{""IsComplete"":1,""UID"":""Treasure_4"",""ObjectType"":""Treasure"",""No"":4,""Order"":4,""Name"":""Knife"",""GroupTreasureRewardUID"":""TreasureGroup_1"",""Probability"":6,""Grade"":""0_E"",""LocationSceneUID"":""Scene_1,""}
,

{""IsComplete"":1,""UID"":""Treasure_5"",""ObjectType"":""Treasure"",""No"":5,""Order"":1,""Name"":""Watermelon"",""GroupTreasureRewardUID"":""TreasureGroup_2"",""Probability"":8,""Grade"":""1_D"",""LocationSceneUID"":""Scene_2,Scene_12,""}
,

{""IsComplete"":1,""UID"":""Treasure_6"",""ObjectType"":""Treasure"",""No"":6,""Order"":2,""Name"":""Banana"",""GroupTreasureRewardUID"":""TreasureGroup_2"",""Probability"":14,""Grade"":""1_D"",""LocationSceneUID"":""Scene_2,Scene_3,""}
,

{""IsComplete"":1,""UID"":""Treasure_7"",""ObjectType"":""Treasure"",""No"":7,""Order"":3,""Name"":""Apple"",""GroupTreasureRewardUID"":""TreasureGroup_2"",""Probability"":15,""Grade"":""1_D"",""LocationSceneUID"":""Scene_2,Scene_3,Scene_10,""}
,

{""IsComplete"":1,""UID"":""Treasure_8"",""ObjectType"":""Treasure"",""No"":8,""Order"":4,""Name"":""Lemon"",""GroupTreasureRewardUID"":""TreasureGroup_2"",""Probability"":13,""Grade"":""1_D"",""LocationSceneUID"":""Scene_2,Scene_12,""}
,

{""IsComplete"":1,""UID"":""Treasure_9"",""ObjectType"":""Treasure"",""No"":9,""Order"":1,""Name"":""Anchor"",""GroupTreasureRewardUID"":""TreasureGroup_3"",""Probability"":14,""Grade"":""1_D"",""LocationSceneUID"":""Scene_3,Scene_4,""}
,

{""IsComplete"":1,""UID"":""Treasure_10"",""ObjectType"":""Treasure"",""No"":10,""Order"":2,""Name"":""Stone"",""GroupTreasureRewardUID"":""TreasureGroup_3"",""Probability"":15,""Grade"":""1_D"",""LocationSceneUID"":""Scene_3,Scene_10,""}
,

{""IsComplete"":1,""UID"":""Treasure_11"",""ObjectType"":""Treasure"",""No"":11,""Order"":3,""Name"":""Oil drum"",""GroupTreasureRewardUID"":""TreasureGroup_3"",""Probability"":8,""Grade"":""1_D"",""LocationSceneUID"":""Scene_3,Scene_4,Scene_12,""}
,

{""IsComplete"":1,""UID"":""Treasure_12"",""ObjectType"":""Treasure"",""No"":12,""Order"":4,""Name"":""Wooden Box"",""GroupTreasureRewardUID"":""TreasureGroup_3"",""Probability"":13,""Grade"":""1_D"",""LocationSceneUID"":""Scene_3,""}
,

{""IsComplete"":1,""UID"":""Treasure_13"",""ObjectType"":""Treasure"",""No"":13,""Order"":1,""Name"":""Bag"",""GroupTreasureRewardUID"":""TreasureGroup_4"",""Probability"":11,""Grade"":""2_C"",""LocationSceneUID"":""Scene_4,Scene_5,""}
,

{""IsComplete"":1,""UID"":""Treasure_14"",""ObjectType"":""Treasure"",""No"":14,""Order"":2,""Name"":""Tire"",""GroupTreasureRewardUID"":""TreasureGroup_4"",""Probability"":7,""Grade"":""2_C"",""LocationSceneUID"":""Scene_4,Scene_10,""}
,

{""IsComplete"":1,""UID"":""Treasure_15"",""ObjectType"":""Treasure"",""No"":15,""Order"":3,""Name"":""Boots"",""GroupTreasureRewardUID"":""TreasureGroup_4"",""Probability"":5,""Grade"":""2_C"",""LocationSceneUID"":""Scene_4,Scene_5,Scene_12,""}
,

{""IsComplete"":1,""UID"":""Treasure_16"",""ObjectType"":""Treasure"",""No"":16,""Order"":4,""Name"":""Coffe Cup"",""GroupTreasureRewardUID"":""TreasureGroup_4"",""Probability"":13,""Grade"":""2_C"",""LocationSceneUID"":""Scene_4,""}
,

{""IsComplete"":1,""UID"":""Treasure_17"",""ObjectType"":""Treasure"",""No"":17,""Order"":1,""Name"":""Globe"",""GroupTreasureRewardUID"":""TreasureGroup_5"",""Probability"":10,""Grade"":""2_C"",""LocationSceneUID"":""Scene_5,Scene_6,""}
,

{""IsComplete"":1,""UID"":""Treasure_18"",""ObjectType"":""Treasure"",""No"":18,""Order"":2,""Name"":""Toy Car"",""GroupTreasureRewardUID"":""TreasureGroup_5"",""Probability"":15,""Grade"":""2_C"",""LocationSceneUID"":""Scene_5,Scene_10,""}
,

{""IsComplete"":1,""UID"":""Treasure_19"",""ObjectType"":""Treasure"",""No"":19,""Order"":3,""Name"":""Toy Rocket"",""GroupTreasureRewardUID"":""TreasureGroup_5"",""Probability"":7,""Grade"":""2_C"",""LocationSceneUID"":""Scene_5,Scene_6,""}
,

{""IsComplete"":1,""UID"":""Treasure_20"",""ObjectType"":""Treasure"",""No"":20,""Order"":4,""Name"":""Toy Bear"",""GroupTreasureRewardUID"":""TreasureGroup_5"",""Probability"":14,""Grade"":""2_C"",""LocationSceneUID"":""Scene_5,""}
,

{""IsComplete"":1,""UID"":""Treasure_21"",""ObjectType"":""Treasure"",""No"":21,""Order"":1,""Name"":""Bowknot"",""GroupTreasureRewardUID"":""TreasureGroup_6"",""Probability"":11,""Grade"":""3_B"",""LocationSceneUID"":""Scene_6,Scene_9,""}
,

{""IsComplete"":1,""UID"":""Treasure_22"",""ObjectType"":""Treasure"",""No"":22,""Order"":2,""Name"":""Hat"",""GroupTreasureRewardUID"":""TreasureGroup_6"",""Probability"":6,""Grade"":""3_B"",""LocationSceneUID"":""Scene_6,""}
,

{""IsComplete"":1,""UID"":""Treasure_23"",""ObjectType"":""Treasure"",""No"":23,""Order"":3,""Name"":""Glasses"",""GroupTreasureRewardUID"":""TreasureGroup_6"",""Probability"":15,""Grade"":""3_B"",""LocationSceneUID"":""Scene_6,Scene_9,Scene_10,""}
,

{""IsComplete"":1,""UID"":""Treasure_24"",""ObjectType"":""Treasure"",""No"":24,""Order"":4,""Name"":""Tobacco Pipe"",""GroupTreasureRewardUID"":""TreasureGroup_6"",""Probability"":14,""Grade"":""3_B"",""LocationSceneUID"":""Scene_6,""}
,

{""IsComplete"":1,""UID"":""Treasure_25"",""ObjectType"":""Treasure"",""No"":25,""Order"":1,""Name"":""Guitar"",""GroupTreasureRewardUID"":""TreasureGroup_7"",""Probability"":12,""Grade"":""3_B"",""LocationSceneUID"":""Scene_9,""}
,

{""IsComplete"":1,""UID"":""Treasure_26"",""ObjectType"":""Treasure"",""No"":26,""Order"":2,""Name"":""Harmonica"",""GroupTreasureRewardUID"":""TreasureGroup_7"",""Probability"":11,""Grade"":""3_B"",""LocationSceneUID"":""Scene_9,""}
,

{""IsComplete"":1,""UID"":""Treasure_27"",""ObjectType"":""Treasure"",""No"":27,""Order"":3,""Name"":""Zither"",""GroupTreasureRewardUID"":""TreasureGroup_7"",""Probability"":6,""Grade"":""3_B"",""LocationSceneUID"":""Scene_9,Scene_12,""}
,

{""IsComplete"":1,""UID"":""Treasure_28"",""ObjectType"":""Treasure"",""No"":28,""Order"":4,""Name"":""Violoncello"",""GroupTreasureRewardUID"":""TreasureGroup_7"",""Probability"":5,""Grade"":""3_B"",""LocationSceneUID"":""Scene_9,""}
,

{""IsComplete"":1,""UID"":""Treasure_29"",""ObjectType"":""Treasure"",""No"":29,""Order"":1,""Name"":""Wooden Chest"",""GroupTreasureRewardUID"":""TreasureGroup_8"",""Probability"":13,""Grade"":""4_A"",""LocationSceneUID"":""Scene_8,""}
,

{""IsComplete"":1,""UID"":""Treasure_30"",""ObjectType"":""Treasure"",""No"":30,""Order"":2,""Name"":""Kinght's Treasures"",""GroupTreasureRewardUID"":""TreasureGroup_8"",""Probability"":14,""Grade"":""4_A"",""LocationSceneUID"":""Scene_8,""}
,

{""IsComplete"":1,""UID"":""Treasure_31"",""ObjectType"":""Treasure"",""No"":31,""Order"":3,""Name"":""King's Treasures"",""GroupTreasureRewardUID"":""TreasureGroup_8"",""Probability"":11,""Grade"":""4_A"",""LocationSceneUID"":""Scene_8,""}
,

{""IsComplete"":1,""UID"":""Treasure_32"",""ObjectType"":""Treasure"",""No"":32,""Order"":4,""Name"":""Fishing Elite's Treasures"",""GroupTreasureRewardUID"":""TreasureGroup_8"",""Probability"":5,""Grade"":""4_A"",""LocationSceneUID"":""Scene_8,""}
]}
";
}
