/*
 * Holds a fixed XP table for levels 1 to 50 as one JSON text, an object whose "List" array has one
 * row per level. Every row has IsComplete set to 1, and the last row, level 50, stands apart from
 * the rest. The class holds no logic of its own, so whatever reads Data must parse the text
 * itself.
 */
using UnityEngine;

/// <summary>
/// The class derives from MonoBehaviour but declares no instance members, so the table can be read
/// through the type as PlayerXPData.Data without finding an instance in a scene.
/// </summary>
public class PlayerXPData : MonoBehaviour
{
    /// <summary>
    /// Through level 49, each row's MinXP is the previous row's MaxXP plus one, so the ranges touch
    /// with no gaps or overlaps, and UpgradeXP equals the width MaxXP minus MinXP plus one; for
    /// example, level 2 runs from 60 to 279, which is 220 points. The UpgradeXP steps grow by 160
    /// from level 1 to level 2 and then by 120 more at each level (60, 220, 500, 900, 1420). Level
    /// 50 breaks this pattern: it starts at 2401980 and has MaxXP and UpgradeXP both set to
    /// 999999999, so its UpgradeXP is not its range width and its range is far wider than any
    /// earlier level's. Any XP value from 0 to 999999999 falls in exactly one row. Because the
    /// field is a public static string that is not readonly, any code can replace the whole table
    /// at runtime. Editing a row means keeping the JSON commas between objects and keeping MinXP,
    /// MaxXP and UpgradeXP in step with the rows next to it.
    /// </summary>
    public static string Data =

        "\r\n{\"List\" : [\r\n" +
        "\r\n{\"IsComplete\":1,\"Level\":1,\"MinXP\":0,\"MaxXP\":59,\"UpgradeXP\":60}\r\n,\r\n" +
        "\r\n{\"IsComplete\":1,\"Level\":2,\"MinXP\":60,\"MaxXP\":279,\"UpgradeXP\":220}\r\n,\r\n" +
        "\r\n{\"IsComplete\":1,\"Level\":3,\"MinXP\":280,\"MaxXP\":779,\"UpgradeXP\":500}\r\n,\r\n" +
        "\r\n{\"IsComplete\":1,\"Level\":4,\"MinXP\":780,\"MaxXP\":1679,\"UpgradeXP\":900}\r\n,\r\n" +
        "\r\n{\"IsComplete\":1,\"Level\":5,\"MinXP\":1680,\"MaxXP\":3099,\"UpgradeXP\":1420}\r\n,\r\n" +
        "\r\n{\"IsComplete\":1,\"Level\":6,\"MinXP\":3100,\"MaxXP\":5159,\"UpgradeXP\":2060}\r\n,\r\n" +
        "\r\n{\"IsComplete\":1,\"Level\":7,\"MinXP\":5160,\"MaxXP\":7979,\"UpgradeXP\":2820}\r\n,\r\n" +
        "\r\n{\"IsComplete\":1,\"Level\":8,\"MinXP\":7980,\"MaxXP\":11679,\"UpgradeXP\":3700}\r\n,\r\n" +
        "\r\n{\"IsComplete\":1,\"Level\":9,\"MinXP\":11680,\"MaxXP\":16379,\"UpgradeXP\":4700}\r\n,\r\n" +
        "\r\n{\"IsComplete\":1,\"Level\":10,\"MinXP\":16380,\"MaxXP\":22199,\"UpgradeXP\":5820}\r\n,\r\n" +
        "\r\n{\"IsComplete\":1,\"Level\":11,\"MinXP\":22200,\"MaxXP\":29259,\"UpgradeXP\":7060}\r\n,\r\n" +
        "\r\n{\"IsComplete\":1,\"Level\":12,\"MinXP\":29260,\"MaxXP\":37679,\"UpgradeXP\":8420}\r\n,\r\n" +
        "\r\n{\"IsComplete\":1,\"Level\":13,\"MinXP\":37680,\"MaxXP\":47579,\"UpgradeXP\":9900}\r\n,\r\n" +
        "\r\n{\"IsComplete\":1,\"Level\":14,\"MinXP\":47580,\"MaxXP\":59079,\"UpgradeXP\":11500}\r\n,\r\n" +
        "\r\n{\"IsComplete\":1,\"Level\":15,\"MinXP\":59080,\"MaxXP\":72299,\"UpgradeXP\":13220}\r\n,\r\n" +
        "\r\n{\"IsComplete\":1,\"Level\":16,\"MinXP\":72300,\"MaxXP\":87359,\"UpgradeXP\":15060}\r\n,\r\n" +
        "\r\n{\"IsComplete\":1,\"Level\":17,\"MinXP\":87360,\"MaxXP\":104379,\"UpgradeXP\":17020}\r\n,\r\n" +
        "\r\n{\"IsComplete\":1,\"Level\":18,\"MinXP\":104380,\"MaxXP\":123479,\"UpgradeXP\":19100}\r\n,\r\n" +
        "\r\n{\"IsComplete\":1,\"Level\":19,\"MinXP\":123480,\"MaxXP\":144779,\"UpgradeXP\":21300}\r\n,\r\n" +
        "\r\n{\"IsComplete\":1,\"Level\":20,\"MinXP\":144780,\"MaxXP\":168399,\"UpgradeXP\":23620}\r\n,\r\n" +
        "\r\n{\"IsComplete\":1,\"Level\":21,\"MinXP\":168400,\"MaxXP\":194459,\"UpgradeXP\":26060}\r\n,\r\n" +
        "\r\n{\"IsComplete\":1,\"Level\":22,\"MinXP\":194460,\"MaxXP\":223079,\"UpgradeXP\":28620}\r\n,\r\n" +
        "\r\n{\"IsComplete\":1,\"Level\":23,\"MinXP\":223080,\"MaxXP\":254379,\"UpgradeXP\":31300}\r\n,\r\n" +
        "\r\n{\"IsComplete\":1,\"Level\":24,\"MinXP\":254380,\"MaxXP\":288479,\"UpgradeXP\":34100}\r\n,\r\n" +
        "\r\n{\"IsComplete\":1,\"Level\":25,\"MinXP\":288480,\"MaxXP\":325499,\"UpgradeXP\":37020}\r\n,\r\n" +
        "\r\n{\"IsComplete\":1,\"Level\":26,\"MinXP\":325500,\"MaxXP\":365559,\"UpgradeXP\":40060}\r\n,\r\n" +
        "\r\n{\"IsComplete\":1,\"Level\":27,\"MinXP\":365560,\"MaxXP\":408779,\"UpgradeXP\":43220}\r\n,\r\n" +
        "\r\n{\"IsComplete\":1,\"Level\":28,\"MinXP\":408780,\"MaxXP\":455279,\"UpgradeXP\":46500}\r\n,\r\n" +
        "\r\n{\"IsComplete\":1,\"Level\":29,\"MinXP\":455280,\"MaxXP\":505179,\"UpgradeXP\":49900}\r\n,\r\n" +
        "\r\n{\"IsComplete\":1,\"Level\":30,\"MinXP\":505180,\"MaxXP\":558599,\"UpgradeXP\":53420}\r\n,\r\n" +
        "\r\n{\"IsComplete\":1,\"Level\":31,\"MinXP\":558600,\"MaxXP\":615659,\"UpgradeXP\":57060}\r\n,\r\n" +
        "\r\n{\"IsComplete\":1,\"Level\":32,\"MinXP\":615660,\"MaxXP\":676479,\"UpgradeXP\":60820}\r\n,\r\n" +
        "\r\n{\"IsComplete\":1,\"Level\":33,\"MinXP\":676480,\"MaxXP\":741179,\"UpgradeXP\":64700}\r\n,\r\n" +
        "\r\n{\"IsComplete\":1,\"Level\":34,\"MinXP\":741180,\"MaxXP\":809879,\"UpgradeXP\":68700}\r\n,\r\n" +
        "\r\n{\"IsComplete\":1,\"Level\":35,\"MinXP\":809880,\"MaxXP\":882699,\"UpgradeXP\":72820}\r\n,\r\n" +
        "\r\n{\"IsComplete\":1,\"Level\":36,\"MinXP\":882700,\"MaxXP\":959759,\"UpgradeXP\":77060}\r\n,\r\n" +
        "\r\n{\"IsComplete\":1,\"Level\":37,\"MinXP\":959760,\"MaxXP\":1041179,\"UpgradeXP\":81420}\r\n,\r\n" +
        "\r\n{\"IsComplete\":1,\"Level\":38,\"MinXP\":1041180,\"MaxXP\":1127079,\"UpgradeXP\":85900}\r\n,\r\n" +
        "\r\n{\"IsComplete\":1,\"Level\":39,\"MinXP\":1127080,\"MaxXP\":1217579,\"UpgradeXP\":90500}\r\n,\r\n" +
        "\r\n{\"IsComplete\":1,\"Level\":40,\"MinXP\":1217580,\"MaxXP\":1312799,\"UpgradeXP\":95220}\r\n,\r\n" +
        "\r\n{\"IsComplete\":1,\"Level\":41,\"MinXP\":1312800,\"MaxXP\":1412859,\"UpgradeXP\":100060}\r\n,\r\n" +
        "\r\n{\"IsComplete\":1,\"Level\":42,\"MinXP\":1412860,\"MaxXP\":1517879,\"UpgradeXP\":105020}\r\n,\r\n" +
        "\r\n{\"IsComplete\":1,\"Level\":43,\"MinXP\":1517880,\"MaxXP\":1627979,\"UpgradeXP\":110100}\r\n,\r\n" +
        "\r\n{\"IsComplete\":1,\"Level\":44,\"MinXP\":1627980,\"MaxXP\":1743279,\"UpgradeXP\":115300}\r\n,\r\n" +
        "\r\n{\"IsComplete\":1,\"Level\":45,\"MinXP\":1743280,\"MaxXP\":1863899,\"UpgradeXP\":120620}\r\n,\r\n" +
        "\r\n{\"IsComplete\":1,\"Level\":46,\"MinXP\":1863900,\"MaxXP\":1989959,\"UpgradeXP\":126060}\r\n,\r\n" +
        "\r\n{\"IsComplete\":1,\"Level\":47,\"MinXP\":1989960,\"MaxXP\":2121579,\"UpgradeXP\":131620}\r\n,\r\n" +
        "\r\n{\"IsComplete\":1,\"Level\":48,\"MinXP\":2121580,\"MaxXP\":2258879,\"UpgradeXP\":137300}\r\n,\r\n" +
        "\r\n{\"IsComplete\":1,\"Level\":49,\"MinXP\":2258880,\"MaxXP\":2401979,\"UpgradeXP\":143100}\r\n,\r\n" +
        "\r\n{\"IsComplete\":1,\"Level\":50,\"MinXP\":2401980,\"MaxXP\":999999999,\"UpgradeXP\":999999999}\r\n" +
        "]}\r\n";

}
