using System.Collections.Generic;
using System.IO;
using System.Linq;
using Sfs2X;
using UnityEngine;

/// <summary>Starts the game as the player does and runs typed lines.</summary>
static class PlayerRun
{
    public static StringWriter Start(params string[] lines)
    {
        Engine.Reset();
        GameServer.Reset();
        // A new process: the merged item and unit tables are built again from the next master data, the replay list asked again, the campaign scene opens on its map.
        foreach (var (type, name) in new[] { (typeof(RuntimeCenterData), "_items"), (typeof(RuntimeCenterData), "_units"), (typeof(ReplaySystemController), "_instance") })
            type.GetField(name, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).SetValue(null, null);
        RuntimeCenterData.isViewCampaignMap = true;
        var output = new StringWriter();
        GameServer.Output = output;
        Program.Start(Path.Combine(Path.GetTempPath(), "game-tests", Path.GetRandomFileName()));
        Run(output, lines);
        return output;
    }

    public static void Run(StringWriter output, params string[] lines)
    {
        foreach (var line in lines) Program.Execute(line, output);
    }

    /// <summary>Logs in, answers the load requests (a given `&lt; cmd {json}` line replaces that reply) and opens the home scene.</summary>
    public static StringWriter Home(params string[] replies)
    {
        var load = new List<string> {
            "< get_master_data {\"userlevel\":{\"1\":{\"total_exp\":0},\"2\":{\"total_exp\":100}},\"battleconstant\":{}}",
            "< bg {\"buildings\":{},\"use\":{},\"queues\":{}}", "< ug {\"units\":{}}", "< sg {\"spells\":{}}",
            "< heroGet {\"heroes\":{}}", "< wg {\"lands\":{}}", "< ag {\"achievements\":{}}", "< inbox_get {\"arr\":[]}",
            "< runeGet {\"runes\":{},\"current\":1700000000000}", "< server_time {\"gmt\":1700000000000}" };
        foreach (var reply in replies)
        {
            int i = load.FindIndex(l => l.Split(' ')[1] == reply.Split(' ')[1]);
            if (i < 0) load.Add(reply); else load[i] = reply;
        }
        var output = Start(new[] { "login {\"$FS_NEW_LOGIN_NAME\":\"P1\",\"login_type\":\"quick\",\"new_user\":false}", "wait 0.5" }
            .Concat(load).Concat(new[] { "wait 1" }).ToArray());
        return output;
    }

    /// <summary>The battle scene's scripts, as the scene holds them, and a second for them to start.</summary>
    public static readonly string[] BattleScene = { "add BattleScene/EnemyBattleInfo EnemyBattleInfoController", "add BattleScene/Tips TipsButton",
        "add BattleScene/CameraDevide CameraDevide", "add BattleScene/PreStart PreStartBattleHandler", "add BattleScene/Battle BattleTurnController", "wait 1" };

    /// <summary>
    /// Opens the world map from home and places what its scene holds, as the editor would: radar ring 1 with
    /// region 11 (and its Buy button), and the given lands of that region.
    /// </summary>
    public static void WorldMap(StringWriter output, params int[] lands)
    {
        Run(output, "add HomeScene/MapButton Button", "call HomeScene clickOnUI MapButton", "wait 1.5", "add WorldMapScene/1",
            "add WorldMapScene/1/11 EnvironmentLand myTransform=WorldMapScene/1/11", "add WorldMapScene/1/11/Buy ClickOnBuyRegionButtonHandler environmentLand=WorldMapScene/1/11");
        foreach (var id in lands) Run(output, "add WorldMapScene/1/" + id + " LandV2 myTransform=WorldMapScene/1/" + id + " env=WorldMapScene/1/11");
        Run(output, "wait 0.5");
    }
}
