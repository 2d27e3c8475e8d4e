using System.IO;
using System.Linq;
using Sfs2X;
using Sfs2X.Entities.Data;
using UnityEngine;
using Xunit;

public class ReplayTests
{
    [Fact]
    public void ReplayRandomGivesBackWhatTheBattleRecorded()
    {
        var normal = new NormalRandomAdapter();
        var ints = new[] { normal.random(0, 100), normal.random(0, 100), normal.random(5, 9) };
        var floats = new[] { normal.random(0f, 1f), normal.random(2f, 3f) };

        var saved = SFSObject.NewFromJsonData(normal.toSFSObject().ToJson());
        var replay = new ReplayRandomAdapter(saved.GetSFSArray("f"), saved.GetSFSArray("i"));

        Assert.False(replay.isEmpty());
        foreach (var i in ints) Assert.Equal(i, replay.random(0, 100));
        foreach (var f in floats) Assert.Equal(f, replay.random(0f, 1f));
        Assert.True(replay.isEmpty());
    }

    const string Warning = "Upgrade your gold storage";

    // Warships of infantry 11 and cavalry 41 and their prefabs' melee skill; no "gq", so the gold is at its quota.
    // The infantry's turn has its time limit, which runs out in the cavalry's turn.
    // The gold storage warning says its line as its conversation prefab holds it. The world activity dialog lists the replays.
    static StringWriter Home()
    {
        var output = PlayerRun.Home("< get_master_data {\"userlevel\":{\"1\":{\"total_exp\":0},\"2\":{\"total_exp\":100}},\"battleconstant\":{\"Battle Scout Cool Down Controller\":30,"
            + "\"Infantry ATK Turn Time\":1.6,\"Damage Random Range\":0},\"buildlimit\":{\"1\":{\"11\":1,\"601\":1,\"604\":1}},\"barrack\":{\"1\":{\"lv\":1,\"capacity\":2}},"
            + "\"infantry\":{\"1103\":{\"hp\":120,\"melee_atk\":25,\"power\":10,\"unit_size\":1},\"1104\":{\"hp\":80,\"melee_atk\":20,\"power\":10,\"unit_size\":1}},"
            + "\"cavalry\":{\"4102\":{\"hp\":90,\"melee_atk\":35,\"power\":10,\"unit_size\":1}}}",
            "< bg {\"buildings\":{\"11\":{\"bi\":11,\"bl\":1},\"601\":{\"bi\":601,\"bl\":1},\"604\":{\"bi\":604,\"bl\":1}},\"use\":{\"unitsuse\":{\"601\":11,\"604\":41},\"herosuse\":{},\"defbuse\":{}},\"queues\":{}}",
            "< ug {\"units\":{\"11\":{\"uti\":11,\"uli\":3},\"41\":{\"uti\":41,\"uli\":2}}}");
        Resources.Load<GameObject>("Prefabs/Conversations/Lyrics_WarningUpgradeGoldStorage").AddComponent<SayingController>().lines = new[] { new SayingController.Line { text = Warning } };
        PlayerRun.Run(output, "add Prefabs/Creep/1100/Blue1100 MeleeSkill", "add Prefabs/Creep/1100/Red1100 MeleeSkill", "add Prefabs/Creep/4100/Blue4100 MeleeSkill",
            "add Prefabs/Creep/4100/Red4100 MeleeSkill", "add HomeScene/Activity WorldMapActivityDialog");
        return output;
    }

    // The battle scene's scripts, what its scout stage shows, then its Start.
    static readonly string[] Battle = PlayerRun.BattleScene.Concat(new[] { "show", "tap BattleScene/PreStart/button" }).ToArray();

    [Fact]
    public void AWonRevengeIsWatchedWithExactlyTheRandomsItDrew()
    {
        var output = Home();
        PlayerRun.Run(output, "< get_replay {\"arr\":[{\"u\":\"E1\",\"f\":0,\"v\":0,\"b\":1967,\"revenge\":0,\"d\":1699999000000,\"reward\":\"\",\"rep\":\"{\\\"e_tag\\\":\\\"E1\\\",\\\"name\\\":\\\"Foe\\\",\\\"lv\\\":3,\\\"result\\\":true}\"}]}",
            "call HomeScene/Activity/Holder/go_Content/replayItem(Clone) scoutRevenge",
            "< scout_revenge {\"online\":false,\"i\":0,\"type\":2,\"e_tag\":\"E1\",\"back\":\"world\",\"name\":\"Foe\",\"lv\":3,\"start_cost\":0,\"start_cost_type\":\"food\",\"reward\":{\"gold\":130},\"o_unit\":{\"1104\":2},\"o_hero\":{},\"o_buildings\":[]}",
            "wait 0.5");
        PlayerRun.Run(output, Battle);
        PlayerRun.Run(output, "< atk_revenge {\"online\":false}", "wait 25", "< end_revenge {}");
        // The reward gives gold while the gold is at its quota: the warning shows over the scout panel.
        Assert.Contains("OverlayCanvas/Lyrics_WarningUpgradeGoldStorage/saying/text: " + Warning, output.ToString());
        var saved = SFSObject.NewFromJsonData(GameServer.Received.Last(r => r.Key == "save_replay").Value.ToJson());
        Assert.True(SFSObject.NewFromJsonData(saved.GetUtfString("rep")).GetSFSObject("random_data").GetSFSArray("f").Count > 0);

        // A new start lists the saved replay and watches it, started a frame later in the fixed step:
        // the infantry's time limit then runs out in the cavalry's turn, whose strikes still come.
        saved.PutInt("b", 1967);
        saved.PutLong("d", 1700000100000);
        output = Home();
        PlayerRun.Run(output, "< get_replay {\"arr\":[" + saved.ToJson() + "]}", "call HomeScene/Activity/Holder/go_Content/replayItem(Clone) replay", "wait 1.034");
        PlayerRun.Run(output, Battle);
        PlayerRun.Run(output, "wait 25");
        Assert.Equal(BattleStep.End, BattleTurnController.getIns().battleStep);
        var replay = Assert.IsType<ReplayBattleAdapter>(RuntimeCenterData.currentBattleAdpater);
        Assert.True(((ReplayRandomAdapter)replay.randomAdapter).isEmpty());
    }
}
