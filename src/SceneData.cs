/*
 * Keeps the table of fishing locations as one JSON string in a static field, one object per
 * location with its unlock level, difficulty, water type, featured fish and sound names. Nothing
 * here parses the text, and the static field is read without any instance even though the class
 * derives from MonoBehaviour. Other tables refer to these rows by their UID strings: each treasure
 * lists the Scene UIDs where it can be found.
 */
using UnityEngine;

public class SceneData : MonoBehaviour
{
    /// <summary>
    /// The @ verbatim literal doubles every quote, so each "" in the source is a single " in the
    /// value. Order, not No or the UID number, gives the listing sequence: Scene_9 is seventh and
    /// Scene_8 is tenth. UnlockLevel climbs by 5 and WeightCoef by 0.01 per Order step, so Order 7
    /// gives level 30 and 0.06. SoundRandom is one string of comma-separated names that a reader
    /// must split itself.
    /// </summary>
    public static string Data = @"
{""List"" : [

{""IsComplete"":1,""UID"":""Scene_1"",""ObjectType"":""Scene"",""No"":1,""Order"":1,""Name"":""Phuket Island"",""Twait"":1,""WeightCoef"":0,""Difficulty"":1,""PopFishFishUID"":""Fish_1"",""UnlockLevel"":1,""WaterType"":""1_ShallowSea"",""SoundLoop"":""fx_sea"",""SoundRandom"":""fx_eagle,fx_sea_gull,fx_sea_brease""}
,

{""IsComplete"":1,""UID"":""Scene_2"",""ObjectType"":""Scene"",""No"":2,""Order"":2,""Name"":""Hokkaido"",""Twait"":1,""WeightCoef"":0.01,""Difficulty"":2,""PopFishFishUID"":""Fish_19"",""UnlockLevel"":5,""WaterType"":""0_Lake"",""SoundLoop"":""fx_lake"",""SoundRandom"":""fx_bird,fx_frog,fx_cicada""}
,

{""IsComplete"":1,""UID"":""Scene_3"",""ObjectType"":""Scene"",""No"":3,""Order"":3,""Name"":""Maldive"",""Twait"":1,""WeightCoef"":0.02,""Difficulty"":2,""PopFishFishUID"":""Fish_6"",""UnlockLevel"":10,""WaterType"":""1_ShallowSea"",""SoundLoop"":""fx_sea"",""SoundRandom"":""fx_eagle,fx_sea_gull,fx_sea_brease""}
,

{""IsComplete"":1,""UID"":""Scene_4"",""ObjectType"":""Scene"",""No"":4,""Order"":4,""Name"":""Alaska"",""Twait"":1,""WeightCoef"":0.03,""Difficulty"":3,""PopFishFishUID"":""Fish_15"",""UnlockLevel"":15,""WaterType"":""0_Lake"",""SoundLoop"":""fx_lake"",""SoundRandom"":""fx_bird,fx_frog,fx_cicada""}
,

{""IsComplete"":1,""UID"":""Scene_5"",""ObjectType"":""Scene"",""No"":5,""Order"":5,""Name"":""Caribbean Sea"",""Twait"":1,""WeightCoef"":0.04,""Difficulty"":3,""PopFishFishUID"":""Fish_2"",""UnlockLevel"":20,""WaterType"":""2_DeepSea"",""SoundLoop"":""fx_sea"",""SoundRandom"":""fx_eagle,fx_sea_gull,fx_sea_brease""}
,

{""IsComplete"":1,""UID"":""Scene_6"",""ObjectType"":""Scene"",""No"":6,""Order"":6,""Name"":""Zhoushan"",""Twait"":1,""WeightCoef"":0.05,""Difficulty"":3,""PopFishFishUID"":""Fish_45"",""UnlockLevel"":25,""WaterType"":""0_Lake"",""SoundLoop"":""fx_lake"",""SoundRandom"":""fx_bird,fx_frog,fx_cicada""}
,

{""IsComplete"":1,""UID"":""Scene_9"",""ObjectType"":""Scene"",""No"":9,""Order"":7,""Name"":""Victoria"",""Twait"":1,""WeightCoef"":0.06,""Difficulty"":4,""PopFishFishUID"":""Fish_21"",""UnlockLevel"":30,""WaterType"":""0_Lake"",""SoundLoop"":""fx_lake"",""SoundRandom"":""fx_bird,fx_frog,fx_cicada""}
,

{""IsComplete"":1,""UID"":""Scene_10"",""ObjectType"":""Scene"",""No"":10,""Order"":8,""Name"":""Cabo San Lucas"",""Twait"":1,""WeightCoef"":0.07,""Difficulty"":4,""PopFishFishUID"":""Fish_17"",""UnlockLevel"":35,""WaterType"":""2_DeepSea"",""SoundLoop"":""fx_sea"",""SoundRandom"":""fx_eagle,fx_sea_gull,fx_sea_brease""}
,

{""IsComplete"":1,""UID"":""Scene_12"",""ObjectType"":""Scene"",""No"":12,""Order"":9,""Name"":""Amazon River"",""Twait"":1,""WeightCoef"":0.08,""Difficulty"":5,""PopFishFishUID"":""Fish_48"",""UnlockLevel"":40,""WaterType"":""0_Lake"",""SoundLoop"":""fx_lake"",""SoundRandom"":""fx_bird,fx_frog,fx_cicada""}
,

{""IsComplete"":1,""UID"":""Scene_8"",""ObjectType"":""Scene"",""No"":8,""Order"":10,""Name"":""Mystery Sea"",""Twait"":1,""WeightCoef"":0.09,""Difficulty"":5,""PopFishFishUID"":""Fish_33"",""UnlockLevel"":45,""WaterType"":""1_ShallowSea"",""SoundLoop"":""fx_sea"",""SoundRandom"":""fx_eagle,fx_sea_gull,fx_sea_brease""}
,
]}
";
}
