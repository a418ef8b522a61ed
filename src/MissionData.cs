/*
 * Holds the whole mission table as one static string of JSON text. The string is set once, when
 * the class's static fields are initialized, and the class itself never parses it or looks
 * anything up in it. The text is an object whose "List" key holds fifty mission records, numbered
 * 1 to 50. Each record has the same seventeen keys. Readers get the string through the static
 * field, so they need no component instance or loaded scene. Each record ties a mission to a scene
 * UID, a fish UID and a catch count, and also carries coin and XP rewards and three star
 * thresholds.
 */
using UnityEngine;

/// <summary>
/// Derives from MonoBehaviour, so Unity can attach it to a GameObject, yet it declares no instance
/// members at all. Everything it offers lives in the static field below. That field is shared by
/// every instance and by code that never creates one. Unity creates MonoBehaviour instances through
/// AddComponent or scene loading, not with new, but reading the static field needs neither.
/// </summary>
public class MissionData : MonoBehaviour {

    /// <summary>
    /// The value is the two-character "\r\n" joined to a verbatim literal. Inside the verbatim
    /// part, each doubled quote stands for one quote character, and the line breaks between records
    /// are kept exactly as they sit in the source. As a result the text begins with whitespace and
    /// blank lines rather than with '{'. JSON allows whitespace before and between tokens, so this
    /// padding does not change the records a JSON reader gets.
    /// </summary>
    public static string Data = "\r\n" +
@"{""List"" : [

{""IsComplete"":1,""UID"":""Mission_1"",""ObjectType"":""Mission"",""NO"":1,""PlayerLevel"":1,""MissionName"":""Mission 1"",""MissionType"":""0_TimeCatch"",""Objective"":""Catch 3 Mud Carp"",""LocationSceneUID"":""Scene_1"",""FishNum"":3,""FishFishUID"":""Fish_46"",""Time"":5,""AwardCoins"":50,""AwardXP"":24,""Star1"":0,""Star2"":3750,""Star3"":7500}
,

{""IsComplete"":1,""UID"":""Mission_2"",""ObjectType"":""Mission"",""NO"":2,""PlayerLevel"":1,""MissionName"":""Mission 2"",""MissionType"":""0_TimeCatch"",""Objective"":""Catch 2 Branchiostegus Japonicus"",""LocationSceneUID"":""Scene_1"",""FishNum"":2,""FishFishUID"":""Fish_10"",""Time"":5,""AwardCoins"":61,""AwardXP"":24,""Star1"":0,""Star2"":3750,""Star3"":7500}
,

{""IsComplete"":1,""UID"":""Mission_3"",""ObjectType"":""Mission"",""NO"":3,""PlayerLevel"":2,""MissionName"":""Mission 3"",""MissionType"":""0_TimeCatch"",""Objective"":""Catch 2 Tripletail"",""LocationSceneUID"":""Scene_1"",""FishNum"":2,""FishFishUID"":""Fish_37"",""Time"":5,""AwardCoins"":71,""AwardXP"":132,""Star1"":0,""Star2"":3750,""Star3"":7500}
,

{""IsComplete"":1,""UID"":""Mission_4"",""ObjectType"":""Mission"",""NO"":4,""PlayerLevel"":3,""MissionName"":""Mission 4"",""MissionType"":""0_TimeCatch"",""Objective"":""Catch 1 Pomfret"",""LocationSceneUID"":""Scene_1"",""FishNum"":1,""FishFishUID"":""Fish_18"",""Time"":5,""AwardCoins"":84,""AwardXP"":250,""Star1"":0,""Star2"":3750,""Star3"":7500}
,

{""IsComplete"":1,""UID"":""Mission_5"",""ObjectType"":""Mission"",""NO"":5,""PlayerLevel"":4,""MissionName"":""Mission 5"",""MissionType"":""0_TimeCatch"",""Objective"":""Catch 1 Tuna"",""LocationSceneUID"":""Scene_1"",""FishNum"":1,""FishFishUID"":""Fish_1"",""Time"":8,""AwardCoins"":97,""AwardXP"":360,""Star1"":0,""Star2"":6000,""Star3"":12000}
,

{""IsComplete"":1,""UID"":""Mission_6"",""ObjectType"":""Mission"",""NO"":6,""PlayerLevel"":5,""MissionName"":""Mission 6"",""MissionType"":""0_TimeCatch"",""Objective"":""Catch 3 Scallop"",""LocationSceneUID"":""Scene_2"",""FishNum"":3,""FishFishUID"":""Fish_5"",""Time"":5,""AwardCoins"":109,""AwardXP"":284,""Star1"":0,""Star2"":3750,""Star3"":7500}
,

{""IsComplete"":1,""UID"":""Mission_7"",""ObjectType"":""Mission"",""NO"":7,""PlayerLevel"":5,""MissionName"":""Mission 7"",""MissionType"":""0_TimeCatch"",""Objective"":""Catch 2 Trout"",""LocationSceneUID"":""Scene_2"",""FishNum"":2,""FishFishUID"":""Fish_32"",""Time"":5,""AwardCoins"":119,""AwardXP"":284,""Star1"":0,""Star2"":3750,""Star3"":7500}
,

{""IsComplete"":1,""UID"":""Mission_8"",""ObjectType"":""Mission"",""NO"":8,""PlayerLevel"":6,""MissionName"":""Mission 8"",""MissionType"":""0_TimeCatch"",""Objective"":""Catch 2 Hexagrammidae"",""LocationSceneUID"":""Scene_2"",""FishNum"":2,""FishFishUID"":""Fish_11"",""Time"":5,""AwardCoins"":129,""AwardXP"":803,""Star1"":0,""Star2"":3750,""Star3"":7500}
,

{""IsComplete"":1,""UID"":""Mission_9"",""ObjectType"":""Mission"",""NO"":9,""PlayerLevel"":7,""MissionName"":""Mission 9"",""MissionType"":""0_TimeCatch"",""Objective"":""Catch 1 Pacific Salmon"",""LocationSceneUID"":""Scene_2"",""FishNum"":1,""FishFishUID"":""Fish_3"",""Time"":5,""AwardCoins"":143,""AwardXP"":1085,""Star1"":0,""Star2"":3750,""Star3"":7500}
,

{""IsComplete"":1,""UID"":""Mission_10"",""ObjectType"":""Mission"",""NO"":10,""PlayerLevel"":8,""MissionName"":""Mission 10"",""MissionType"":""0_TimeCatch"",""Objective"":""Catch 1 Catfish"",""LocationSceneUID"":""Scene_2"",""FishNum"":1,""FishFishUID"":""Fish_19"",""Time"":8,""AwardCoins"":159,""AwardXP"":1406,""Star1"":0,""Star2"":6000,""Star3"":12000}
,

{""IsComplete"":1,""UID"":""Mission_11"",""ObjectType"":""Mission"",""NO"":11,""PlayerLevel"":10,""MissionName"":""Mission 11"",""MissionType"":""0_TimeCatch"",""Objective"":""Catch 3 Hillstream Loach"",""LocationSceneUID"":""Scene_3"",""FishNum"":3,""FishFishUID"":""Fish_8"",""Time"":5,""AwardCoins"":175,""AwardXP"":1164,""Star1"":0,""Star2"":3750,""Star3"":7500}
,

{""IsComplete"":1,""UID"":""Mission_12"",""ObjectType"":""Mission"",""NO"":12,""PlayerLevel"":10,""MissionName"":""Mission 12"",""MissionType"":""0_TimeCatch"",""Objective"":""Catch 2 Puffer"",""LocationSceneUID"":""Scene_3"",""FishNum"":2,""FishFishUID"":""Fish_41"",""Time"":5,""AwardCoins"":188,""AwardXP"":1164,""Star1"":0,""Star2"":3750,""Star3"":7500}
,

{""IsComplete"":1,""UID"":""Mission_13"",""ObjectType"":""Mission"",""NO"":13,""PlayerLevel"":11,""MissionName"":""Mission 13"",""MissionType"":""0_TimeCatch"",""Objective"":""Catch 2 Coelacanth "",""LocationSceneUID"":""Scene_3"",""FishNum"":2,""FishFishUID"":""Fish_47"",""Time"":5,""AwardCoins"":199,""AwardXP"":2576,""Star1"":0,""Star2"":3750,""Star3"":7500}
,

{""IsComplete"":1,""UID"":""Mission_14"",""ObjectType"":""Mission"",""NO"":14,""PlayerLevel"":12,""MissionName"":""Mission 14"",""MissionType"":""0_TimeCatch"",""Objective"":""Catch 1 Giant Trevally"",""LocationSceneUID"":""Scene_3"",""FishNum"":1,""FishFishUID"":""Fish_52"",""Time"":5,""AwardCoins"":209,""AwardXP"":3031,""Star1"":0,""Star2"":3750,""Star3"":7500}
,

{""IsComplete"":1,""UID"":""Mission_15"",""ObjectType"":""Mission"",""NO"":15,""PlayerLevel"":13,""MissionName"":""Mission 15"",""MissionType"":""0_TimeCatch"",""Objective"":""Catch 1 Grouper"",""LocationSceneUID"":""Scene_3"",""FishNum"":1,""FishFishUID"":""Fish_6"",""Time"":8,""AwardCoins"":219,""AwardXP"":3514,""Star1"":0,""Star2"":6000,""Star3"":12000}
,

{""IsComplete"":1,""UID"":""Mission_16"",""ObjectType"":""Mission"",""NO"":16,""PlayerLevel"":15,""MissionName"":""Mission 16"",""MissionType"":""0_TimeCatch"",""Objective"":""Catch 3 Melanonus"",""LocationSceneUID"":""Scene_4"",""FishNum"":3,""FishFishUID"":""Fish_13"",""Time"":5,""AwardCoins"":238,""AwardXP"":2379,""Star1"":0,""Star2"":3750,""Star3"":7500}
,

{""IsComplete"":1,""UID"":""Mission_17"",""ObjectType"":""Mission"",""NO"":17,""PlayerLevel"":15,""MissionName"":""Mission 17"",""MissionType"":""0_TimeCatch"",""Objective"":""Catch 2 Common Carp"",""LocationSceneUID"":""Scene_4"",""FishNum"":2,""FishFishUID"":""Fish_9"",""Time"":5,""AwardCoins"":257,""AwardXP"":2379,""Star1"":0,""Star2"":3750,""Star3"":7500}
,

{""IsComplete"":1,""UID"":""Mission_18"",""ObjectType"":""Mission"",""NO"":18,""PlayerLevel"":16,""MissionName"":""Mission 18"",""MissionType"":""0_TimeCatch"",""Objective"":""Catch 2 Bass"",""LocationSceneUID"":""Scene_4"",""FishNum"":2,""FishFishUID"":""Fish_25"",""Time"":5,""AwardCoins"":280,""AwardXP"":5120,""Star1"":0,""Star2"":3750,""Star3"":7500}
,

{""IsComplete"":1,""UID"":""Mission_19"",""ObjectType"":""Mission"",""NO"":19,""PlayerLevel"":17,""MissionName"":""Mission 19"",""MissionType"":""0_TimeCatch"",""Objective"":""Catch 1 Flatfish"",""LocationSceneUID"":""Scene_4"",""FishNum"":1,""FishFishUID"":""Fish_14"",""Time"":5,""AwardCoins"":298,""AwardXP"":5701,""Star1"":0,""Star2"":3750,""Star3"":7500}
,

{""IsComplete"":1,""UID"":""Mission_20"",""ObjectType"":""Mission"",""NO"":20,""PlayerLevel"":18,""MissionName"":""Mission 20"",""MissionType"":""0_TimeCatch"",""Objective"":""Catch 1 Butterfly Fish"",""LocationSceneUID"":""Scene_4"",""FishNum"":1,""FishFishUID"":""Fish_15"",""Time"":8,""AwardCoins"":311,""AwardXP"":6303,""Star1"":0,""Star2"":6000,""Star3"":12000}
,

{""IsComplete"":1,""UID"":""Mission_21"",""ObjectType"":""Mission"",""NO"":21,""PlayerLevel"":20,""MissionName"":""Mission 21"",""MissionType"":""0_TimeCatch"",""Objective"":""Catch 3 European Pilchard"",""LocationSceneUID"":""Scene_5"",""FishNum"":3,""FishFishUID"":""Fish_16"",""Time"":5,""AwardCoins"":324,""AwardXP"":3779,""Star1"":0,""Star2"":3750,""Star3"":7500}
,

{""IsComplete"":1,""UID"":""Mission_22"",""ObjectType"":""Mission"",""NO"":22,""PlayerLevel"":20,""MissionName"":""Mission 22"",""MissionType"":""0_TimeCatch"",""Objective"":""Catch 2 Seahorse"",""LocationSceneUID"":""Scene_5"",""FishNum"":2,""FishFishUID"":""Fish_42"",""Time"":5,""AwardCoins"":350,""AwardXP"":3779,""Star1"":0,""Star2"":3750,""Star3"":7500}
,

{""IsComplete"":1,""UID"":""Mission_23"",""ObjectType"":""Mission"",""NO"":23,""PlayerLevel"":21,""MissionName"":""Mission 23"",""MissionType"":""0_TimeCatch"",""Objective"":""Catch 2 Rooster Fish"",""LocationSceneUID"":""Scene_5"",""FishNum"":2,""FishFishUID"":""Fish_36"",""Time"":5,""AwardCoins"":370,""AwardXP"":8208,""Star1"":0,""Star2"":3750,""Star3"":7500}
,

{""IsComplete"":1,""UID"":""Mission_24"",""ObjectType"":""Mission"",""NO"":24,""PlayerLevel"":22,""MissionName"":""Mission 24"",""MissionType"":""0_TimeCatch"",""Objective"":""Catch 1 Mola Mola"",""LocationSceneUID"":""Scene_5"",""FishNum"":1,""FishFishUID"":""Fish_23"",""Time"":5,""AwardCoins"":395,""AwardXP"":8872,""Star1"":0,""Star2"":3750,""Star3"":7500}
,

{""IsComplete"":1,""UID"":""Mission_25"",""ObjectType"":""Mission"",""NO"":25,""PlayerLevel"":23,""MissionName"":""Mission 25"",""MissionType"":""0_TimeCatch"",""Objective"":""Catch 1 Sailfish"",""LocationSceneUID"":""Scene_5"",""FishNum"":1,""FishFishUID"":""Fish_2"",""Time"":8,""AwardCoins"":405,""AwardXP"":9546,""Star1"":0,""Star2"":6000,""Star3"":12000}
,

{""IsComplete"":1,""UID"":""Mission_26"",""ObjectType"":""Mission"",""NO"":26,""PlayerLevel"":25,""MissionName"":""Mission 26"",""MissionType"":""0_TimeCatch"",""Objective"":""Catch 3 Mackerel"",""LocationSceneUID"":""Scene_6"",""FishNum"":3,""FishFishUID"":""Fish_30"",""Time"":5,""AwardCoins"":415,""AwardXP"":5553,""Star1"":0,""Star2"":3750,""Star3"":7500}
,

{""IsComplete"":1,""UID"":""Mission_27"",""ObjectType"":""Mission"",""NO"":27,""PlayerLevel"":25,""MissionName"":""Mission 27"",""MissionType"":""0_TimeCatch"",""Objective"":""Catch 2 Anguillidae"",""LocationSceneUID"":""Scene_6"",""FishNum"":2,""FishFishUID"":""Fish_24"",""Time"":5,""AwardCoins"":425,""AwardXP"":5553,""Star1"":0,""Star2"":3750,""Star3"":7500}
,

{""IsComplete"":1,""UID"":""Mission_28"",""ObjectType"":""Mission"",""NO"":28,""PlayerLevel"":26,""MissionName"":""Mission 28"",""MissionType"":""0_TimeCatch"",""Objective"":""Catch 2 Croaker"",""LocationSceneUID"":""Scene_6"",""FishNum"":2,""FishFishUID"":""Fish_29"",""Time"":5,""AwardCoins"":439,""AwardXP"":11617,""Star1"":0,""Star2"":3750,""Star3"":7500}
,

{""IsComplete"":1,""UID"":""Mission_29"",""ObjectType"":""Mission"",""NO"":29,""PlayerLevel"":27,""MissionName"":""Mission 29"",""MissionType"":""0_TimeCatch"",""Objective"":""Catch 1 Bighead Carp"",""LocationSceneUID"":""Scene_6"",""FishNum"":1,""FishFishUID"":""Fish_22"",""Time"":5,""AwardCoins"":462,""AwardXP"":12317,""Star1"":0,""Star2"":3750,""Star3"":7500}
,

{""IsComplete"":1,""UID"":""Mission_30"",""ObjectType"":""Mission"",""NO"":30,""PlayerLevel"":28,""MissionName"":""Mission 30"",""MissionType"":""0_TimeCatch"",""Objective"":""Catch 1 Guitarfish "",""LocationSceneUID"":""Scene_6"",""FishNum"":1,""FishFishUID"":""Fish_45"",""Time"":8,""AwardCoins"":495,""AwardXP"":13020,""Star1"":0,""Star2"":6000,""Star3"":12000}
,

{""IsComplete"":1,""UID"":""Mission_31"",""ObjectType"":""Mission"",""NO"":31,""PlayerLevel"":30,""MissionName"":""Mission 31"",""MissionType"":""0_TimeCatch"",""Objective"":""Catch 3 Lepomis"",""LocationSceneUID"":""Scene_9"",""FishNum"":3,""FishFishUID"":""Fish_40"",""Time"":5,""AwardCoins"":505,""AwardXP"":7478,""Star1"":0,""Star2"":3750,""Star3"":7500}
,

{""IsComplete"":1,""UID"":""Mission_32"",""ObjectType"":""Mission"",""NO"":32,""PlayerLevel"":30,""MissionName"":""Mission 32"",""MissionType"":""0_TimeCatch"",""Objective"":""Catch 2 Crucian Carp"",""LocationSceneUID"":""Scene_9"",""FishNum"":2,""FishFishUID"":""Fish_20"",""Time"":5,""AwardCoins"":540,""AwardXP"":7478,""Star1"":0,""Star2"":3750,""Star3"":7500}
,

{""IsComplete"":1,""UID"":""Mission_33"",""ObjectType"":""Mission"",""NO"":33,""PlayerLevel"":31,""MissionName"":""Mission 33"",""MissionType"":""0_TimeCatch"",""Objective"":""Catch 2 Snapper"",""LocationSceneUID"":""Scene_9"",""FishNum"":2,""FishFishUID"":""Fish_12"",""Time"":5,""AwardCoins"":577,""AwardXP"":15120,""Star1"":0,""Star2"":3750,""Star3"":7500}
,

{""IsComplete"":1,""UID"":""Mission_34"",""ObjectType"":""Mission"",""NO"":34,""PlayerLevel"":32,""MissionName"":""Mission 34"",""MissionType"":""0_TimeCatch"",""Objective"":""Catch 1 Northern Snakehead"",""LocationSceneUID"":""Scene_9"",""FishNum"":1,""FishFishUID"":""Fish_26"",""Time"":5,""AwardCoins"":592,""AwardXP"":15813,""Star1"":0,""Star2"":3750,""Star3"":7500}
,

{""IsComplete"":1,""UID"":""Mission_35"",""ObjectType"":""Mission"",""NO"":35,""PlayerLevel"":33,""MissionName"":""Mission 35"",""MissionType"":""0_TimeCatch"",""Objective"":""Catch 1 Siniperca Obscura"",""LocationSceneUID"":""Scene_9"",""FishNum"":1,""FishFishUID"":""Fish_21"",""Time"":8,""AwardCoins"":626,""AwardXP"":16498,""Star1"":0,""Star2"":6000,""Star3"":12000}
,

{""IsComplete"":1,""UID"":""Mission_36"",""ObjectType"":""Mission"",""NO"":36,""PlayerLevel"":35,""MissionName"":""Mission 36"",""MissionType"":""0_TimeCatch"",""Objective"":""Catch 3 Fiddler Crab"",""LocationSceneUID"":""Scene_10"",""FishNum"":3,""FishFishUID"":""Fish_4"",""Time"":5,""AwardCoins"":667,""AwardXP"":8738,""Star1"":0,""Star2"":3750,""Star3"":7500}
,

{""IsComplete"":1,""UID"":""Mission_37"",""ObjectType"":""Mission"",""NO"":37,""PlayerLevel"":35,""MissionName"":""Mission 37"",""MissionType"":""0_TimeCatch"",""Objective"":""Catch 2 Squirrelfish"",""LocationSceneUID"":""Scene_10"",""FishNum"":2,""FishFishUID"":""Fish_44"",""Time"":5,""AwardCoins"":677,""AwardXP"":8738,""Star1"":0,""Star2"":3750,""Star3"":7500}
,

{""IsComplete"":1,""UID"":""Mission_38"",""ObjectType"":""Mission"",""NO"":38,""PlayerLevel"":36,""MissionName"":""Mission 38"",""MissionType"":""0_TimeCatch"",""Objective"":""Catch 2 Buffalo Fish"",""LocationSceneUID"":""Scene_10"",""FishNum"":2,""FishFishUID"":""Fish_28"",""Time"":5,""AwardCoins"":721,""AwardXP"":18494,""Star1"":0,""Star2"":3750,""Star3"":7500}
,

{""IsComplete"":1,""UID"":""Mission_39"",""ObjectType"":""Mission"",""NO"":39,""PlayerLevel"":37,""MissionName"":""Mission 39"",""MissionType"":""0_TimeCatch"",""Objective"":""Catch 1 Killer Whale"",""LocationSceneUID"":""Scene_10"",""FishNum"":1,""FishFishUID"":""Fish_43"",""Time"":5,""AwardCoins"":731,""AwardXP"":19133,""Star1"":0,""Star2"":3750,""Star3"":7500}
,

{""IsComplete"":1,""UID"":""Mission_40"",""ObjectType"":""Mission"",""NO"":40,""PlayerLevel"":38,""MissionName"":""Mission 40"",""MissionType"":""0_TimeCatch"",""Objective"":""Catch 1 Shark"",""LocationSceneUID"":""Scene_10"",""FishNum"":1,""FishFishUID"":""Fish_17"",""Time"":8,""AwardCoins"":778,""AwardXP"":19757,""Star1"":0,""Star2"":6000,""Star3"":12000}
,

{""IsComplete"":1,""UID"":""Mission_41"",""ObjectType"":""Mission"",""NO"":41,""PlayerLevel"":40,""MissionName"":""Mission 41"",""MissionType"":""0_TimeCatch"",""Objective"":""Catch 3 Goby Fish "",""LocationSceneUID"":""Scene_12"",""FishNum"":3,""FishFishUID"":""Fish_50"",""Time"":5,""AwardCoins"":795,""AwardXP"":9522,""Star1"":0,""Star2"":3750,""Star3"":7500}
,

{""IsComplete"":1,""UID"":""Mission_42"",""ObjectType"":""Mission"",""NO"":42,""PlayerLevel"":40,""MissionName"":""Mission 42"",""MissionType"":""0_TimeCatch"",""Objective"":""Catch 2 Peacock Bass"",""LocationSceneUID"":""Scene_12"",""FishNum"":2,""FishFishUID"":""Fish_33"",""Time"":5,""AwardCoins"":821,""AwardXP"":9522,""Star1"":0,""Star2"":3750,""Star3"":7500}
,

{""IsComplete"":1,""UID"":""Mission_43"",""ObjectType"":""Mission"",""NO"":43,""PlayerLevel"":41,""MissionName"":""Mission 43"",""MissionType"":""0_TimeCatch"",""Objective"":""Catch 2 Bicuda"",""LocationSceneUID"":""Scene_12"",""FishNum"":2,""FishFishUID"":""Fish_35"",""Time"":5,""AwardCoins"":872,""AwardXP"":21512,""Star1"":0,""Star2"":3750,""Star3"":7500}
,

{""IsComplete"":1,""UID"":""Mission_44"",""ObjectType"":""Mission"",""NO"":44,""PlayerLevel"":42,""MissionName"":""Mission 44"",""MissionType"":""0_TimeCatch"",""Objective"":""Catch 1 Arapaima"",""LocationSceneUID"":""Scene_12"",""FishNum"":1,""FishFishUID"":""Fish_34"",""Time"":5,""AwardCoins"":882,""AwardXP"":22054,""Star1"":0,""Star2"":3750,""Star3"":7500}
,

{""IsComplete"":1,""UID"":""Mission_45"",""ObjectType"":""Mission"",""NO"":45,""PlayerLevel"":43,""MissionName"":""Mission 45"",""MissionType"":""0_TimeCatch"",""Objective"":""Catch 1 Angelfish "",""LocationSceneUID"":""Scene_12"",""FishNum"":1,""FishFishUID"":""Fish_48"",""Time"":8,""AwardCoins"":927,""AwardXP"":22570,""Star1"":0,""Star2"":6000,""Star3"":12000}
,

{""IsComplete"":1,""UID"":""Mission_46"",""ObjectType"":""Mission"",""NO"":46,""PlayerLevel"":45,""MissionName"":""Mission 46"",""MissionType"":""0_TimeCatch"",""Objective"":""Catch 3 Milk Fish"",""LocationSceneUID"":""Scene_8"",""FishNum"":3,""FishFishUID"":""Fish_31"",""Time"":5,""AwardCoins"":955,""AwardXP"":12062,""Star1"":0,""Star2"":3750,""Star3"":7500}
,

{""IsComplete"":1,""UID"":""Mission_47"",""ObjectType"":""Mission"",""NO"":47,""PlayerLevel"":45,""MissionName"":""Mission 47"",""MissionType"":""0_TimeCatch"",""Objective"":""Catch 2 Sailfish"",""LocationSceneUID"":""Scene_8"",""FishNum"":2,""FishFishUID"":""Fish_2"",""Time"":5,""AwardCoins"":965,""AwardXP"":12062,""Star1"":0,""Star2"":3750,""Star3"":7500}
,

{""IsComplete"":1,""UID"":""Mission_48"",""ObjectType"":""Mission"",""NO"":48,""PlayerLevel"":46,""MissionName"":""Mission 48"",""MissionType"":""0_TimeCatch"",""Objective"":""Catch 2 Grouper"",""LocationSceneUID"":""Scene_8"",""FishNum"":2,""FishFishUID"":""Fish_6"",""Time"":5,""AwardCoins"":994,""AwardXP"":23951,""Star1"":0,""Star2"":3750,""Star3"":7500}
,

{""IsComplete"":1,""UID"":""Mission_49"",""ObjectType"":""Mission"",""NO"":49,""PlayerLevel"":47,""MissionName"":""Mission 49"",""MissionType"":""0_TimeCatch"",""Objective"":""Catch 1 Shark"",""LocationSceneUID"":""Scene_8"",""FishNum"":1,""FishFishUID"":""Fish_17"",""Time"":5,""AwardCoins"":1004,""AwardXP"":24349,""Star1"":0,""Star2"":3750,""Star3"":7500}
,

{""IsComplete"":1,""UID"":""Mission_50"",""ObjectType"":""Mission"",""NO"":50,""PlayerLevel"":48,""MissionName"":""Mission 50"",""MissionType"":""0_TimeCatch"",""Objective"":""Catch 1 Peacock Bass"",""LocationSceneUID"":""Scene_8"",""FishNum"":1,""FishFishUID"":""Fish_33"",""Time"":8,""AwardCoins"":1054,""AwardXP"":24714,""Star1"":0,""Star2"":6000,""Star3"":12000}
,
]}
";


}
