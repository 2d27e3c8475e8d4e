using System.IO;
using System.Linq;
using Xunit;

/// <summary>Home buildings: each job from the tap on the building to the reply and what the player sees.</summary>
public class BuildingTests
{
    const string Stall = "HomeScene/buildingParentTransform/MarketStall_";
    const string Upgrade = "OverlayCanvas/BuildingUpgradePanel(Clone)";
    const string Instant = "OverlayCanvas/InstantUpgradePanel(Clone)";
    const string Menu = "HomeScene/Menu/myTransform/";

    // A castle, stall 21 at level 1 (gold collected long ago unless told) and stall 22 not built yet, with the HUD the scene holds.
    static StringWriter Village(string stall21 = "\"bc\":0", string vars = "{\"g\":1000,\"gq\":1000,\"d\":100,\"xp\":10}")
    {
        var output = PlayerRun.Home(
            "< get_master_data {\"userlevel\":{\"1\":{\"total_exp\":0},\"2\":{\"total_exp\":100}},\"battleconstant\":{},"
            + "\"buildlimit\":{\"1\":{\"11\":1,\"21\":1,\"22\":1}},\"hq\":{\"1\":{\"lv\":1}},"
            + "\"goldmine\":{\"1\":{\"lv\":1,\"hq_req\":1,\"lv_user_req\":1,\"gold_cost\":50,\"build_time\":60,\"xp\":5},"
            + "\"2\":{\"lv\":2,\"hq_req\":1,\"lv_user_req\":1,\"gold_cost\":80,\"build_time\":120,\"xp\":8}}}",
            "< bg {\"buildings\":{\"11\":{\"bi\":11,\"bl\":1},\"21\":{\"bi\":21,\"bl\":1," + stall21 + "},\"22\":{\"bi\":22,\"bl\":0}},\"use\":{},\"queues\":{}}");
        PlayerRun.Run(output, "add HomeScene/Gold GoldController", "add HomeScene/Level LevelController",
            "add HomeScene/Menu MenuSelectedBuilding", "add HomeScene/Name SelectedBuildingName", "vars " + vars);
        return output;
    }

    static BuildingV2 Building(int id) => HomeSceneController.instance.getById(id);

    [Fact]
    public void BuildANewBuildingRunsItsTimerAndFinishes()
    {
        var output = Village();
        PlayerRun.Run(output, "tap " + Stall + "22", "show", "call " + Upgrade + " clickOn UpgradeButton",
            "< bu {\"bi\":22,\"queues\":{\"bi\":22,\"ft\":1700000060000}}");
        Assert.Contains(Upgrade + "/Holder/go_TitleText: Build Market Stall To Level 1", output.ToString());
        Assert.Contains("> get_remain_time", output.ToString());

        PlayerRun.Run(output, "< get_remain_time {\"remain_time\":2000,\"request_id\":\"22\"}");
        Assert.Equal(BuildingState.UpgradingBuilding, Building(22).buildingState);
        PlayerRun.Run(output, "wait 3", "< bf {\"bi\":22,\"bl\":1,\"xp\":5,\"queues\":{}}", "wait 1");
        Assert.Contains("> bf {\"bi\":22}", output.ToString());
        Assert.Equal(1, Building(22).level);
        Assert.Equal(BuildingState.Normal, Building(22).buildingState);
    }
}
