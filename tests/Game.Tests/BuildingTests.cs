/*
 * Drives the home village through PlayerRun scripts. A line starting with "<" feeds a server
 * reply; tap and call act on scene objects by path; vars passes user variables; wait advances
 * time; show writes the visible texts to the output. Requests the client sends appear in the
 * output as lines starting with "> ", which the assertions search. Village builds the master data
 * and the bg building list and adds the HUD controllers. Upgrading starts from Village with stall
 * 21 mid-upgrade, and Building looks a building up by id in the home scene.
 */
using System.IO;
using System.Linq;
using Xunit;

/// <summary>Home buildings: each job from the tap on the building to the reply and what the player sees.</summary>
public class BuildingTests
{
    /// <summary>
    /// The building id is appended to this path, so Stall + "21" names stall 21.
    /// </summary>
    const string Stall = "HomeScene/buildingParentTransform/MarketStall_";
    const string Upgrade = "OverlayCanvas/BuildingUpgradePanel(Clone)";
    const string Instant = "OverlayCanvas/InstantUpgradePanel(Clone)";
    /// <summary>
    /// The menu buttons for a tapped building sit under this path.
    /// </summary>
    const string Menu = "HomeScene/Menu/myTransform/";

    // A castle, stall 21 at level 1 (gold collected long ago unless told), stall 22 not built yet and a ripe wheatfield, with the HUD the scene holds.
    static StringWriter Village(string stall21 = "\"bc\":0", string vars = "{\"g\":1000,\"gq\":1000,\"d\":100,\"xp\":10}", string queues = "{}")
    {
        // buildlimit allows one each of buildings 11, 21, 22 and 41. The goldmine rows give
        // building costs: level 1 costs 50 gold and 60 s, level 2 costs 80 gold and 120 s. stall21
        // is spliced into building 21's entry.
        var output = PlayerRun.Home(
            "< get_master_data {\"userlevel\":{\"1\":{\"total_exp\":0},\"2\":{\"total_exp\":100}},\"battleconstant\":{\"Max HQ Level\":10},"
            + "\"buildlimit\":{\"1\":{\"11\":1,\"21\":1,\"22\":1,\"41\":1}},\"hq\":{\"1\":{\"lv\":1}},"
            + "\"goldmine\":{\"1\":{\"lv\":1,\"hq_req\":1,\"lv_user_req\":1,\"gold_cost\":50,\"build_time\":60,\"xp\":5},"
            + "\"2\":{\"lv\":2,\"hq_req\":1,\"lv_user_req\":1,\"gold_cost\":80,\"build_time\":120,\"xp\":8}}}",
            "< bg {\"buildings\":{\"11\":{\"bi\":11,\"bl\":1},\"21\":{\"bi\":21,\"bl\":1," + stall21 + "},\"22\":{\"bi\":22,\"bl\":0},\"41\":{\"bi\":41,\"bl\":1,\"bc\":0}},\"use\":{},\"queues\":" + queues + "}");
        // The HUD controllers are added first, and vars is applied last.
        PlayerRun.Run(output, "add HomeScene/Gold GoldController", "add HomeScene/Food FoodController", "add HomeScene/Level LevelController",
            "add HomeScene/Menu MenuSelectedBuilding", "add HomeScene/Name SelectedBuildingName", "vars " + vars);
        return output;
    }

    static BuildingV2 Building(int id) => HomeSceneController.instance.getById(id);

    [Fact]
    public void BuildANewBuildingRunsItsTimerAndFinishes()
    {
        var output = Village();
        // Stall 22 has bl 0, so its panel offers a build to level 1. The bu reply's queue entry
        // makes the client ask get_remain_time.
        PlayerRun.Run(output, "tap " + Stall + "22", "show", "call " + Upgrade + " clickOn UpgradeButton",
            "< bu {\"bi\":22,\"queues\":{\"bi\":22,\"ft\":1700000060000}}");
        Assert.Contains(Upgrade + "/Holder/go_TitleText: Build Market Stall To Level 1", output.ToString());
        Assert.Contains("> get_remain_time", output.ToString());

        // request_id "22" ties the remaining time to stall 22, which then counts as upgrading.
        PlayerRun.Run(output, "< get_remain_time {\"remain_time\":2000,\"request_id\":\"22\"}");
        Assert.Equal(BuildingState.UpgradingBuilding, Building(22).buildingState);
        // The server finds the finish too soon: the stall goes on upgrading, asks its time again and finishes then.
        PlayerRun.Run(output, "wait 3", "< error {\"errorMessage\":\"BUILDING_FINISH_SO_SOON\",\"command\":\"bf\"}", "< get_remain_time {\"remain_time\":500,\"request_id\":\"22\"}");
        Assert.Equal(BuildingState.UpgradingBuilding, Building(22).buildingState);
        // After the further wait the client sends bf again. The bf reply sets level 1 and returns
        // the stall to Normal.
        PlayerRun.Run(output, "wait 1", "< bf {\"bi\":22,\"bl\":1,\"xp\":5,\"queues\":{}}", "wait 1");
        Assert.Contains("> bf {\"bi\":22}", output.ToString());
        Assert.Equal(1, Building(22).level);
        Assert.Equal(BuildingState.Normal, Building(22).buildingState);
        // The finish's xp takes the player to the table's top level (2, no row 3): the level shows it.
        PlayerRun.Run(output, "vars {\"xp\":100}", "wait 2", "show");
        Assert.Contains("HomeScene/Level/text: 2", output.ToString());
    }

    [Fact]
    public void UpgradeWithTooLittleGoldPaysTheRestInDiamondsOrAsksForMore()
    {
        // With this non-zero bc, tapping stall 21 opens its menu rather than taking the gold path
        // CollectGold checks.
        var output = Village("\"bc\":4102444800000", "{\"g\":10,\"gq\":1000,\"d\":100,\"xp\":10}");
        PlayerRun.Run(output, "tap " + Stall + "21", "tap " + Menu + "Button-Build-Upgrade-Normal",
            "call " + Upgrade + " clickOn UpgradeButton", "show", "call OverlayCanvas/SpendDiamondPanel(Clone) clickOn UpgradeButton");
        // Level 2 costs 80 and g holds 10, so the panel shows 70 missing. With 100 in d,
        // confirming sends bu.
        Assert.Contains("OverlayCanvas/SpendDiamondPanel(Clone)/resourceMissing: 70", output.ToString());
        Assert.Contains("> bu {\"bi\":21}", output.ToString());

        // Same shortfall with d at 0: confirming shows the GetMore text and sends no bu.
        output = Village("\"bc\":4102444800000", "{\"g\":10,\"gq\":1000,\"d\":0,\"xp\":10}");
        PlayerRun.Run(output, "tap " + Stall + "21", "tap " + Menu + "Button-Build-Upgrade-Normal",
            "call " + Upgrade + " clickOn UpgradeButton", "call OverlayCanvas/SpendDiamondPanel(Clone) clickOn UpgradeButton", "show");
        Assert.Contains(new GetMoreLanguage().getText(), output.ToString());
        Assert.DoesNotContain("> bu", output.ToString());
    }

    // Stall 21 upgrading to level 2, as the load replies give it, with its timer synced.
    static StringWriter Upgrading()
    {
        // The queues entry names stall 21, and the remain_time reply for request "21" starts its
        // timer.
        var output = Village("\"bc\":4102444800000", queues: "{\"bi\":21,\"ft\":1700000060000}");
        PlayerRun.Run(output, "< get_remain_time {\"remain_time\":60000,\"request_id\":\"21\"}");
        return output;
    }

    [Fact]
    public void BoostAnUpgradeWithDiamondsFinishesIt()
    {
        var output = Upgrading();
        Assert.Equal(BuildingState.UpgradingBuilding, Building(21).buildingState);
        // During an upgrade the menu offers the instant button. Its OK sends bb, and the reply's
        // bl 2 raises the level.
        PlayerRun.Run(output, "tap " + Stall + "21", "tap " + Menu + "Button-Build-Instant-Normal", "call " + Instant + " clickOn OkButton",
            "< bb {\"bi\":21,\"bl\":2,\"xp\":8,\"queues\":{}}");
        Assert.Contains("> bb {\"bi\":21", output.ToString());
        Assert.Equal(2, Building(21).level);
    }

    [Fact]
    public void CancelAnUpgradeRefundsTheGold()
    {
        var output = Upgrading();
        // Cancel confirms through the same InstantUpgradePanel OK button. The reply ends the
        // upgrade at level 1, and the gold is shown flying as FlyableGold objects.
        PlayerRun.Run(output, "tap " + Stall + "21", "tap " + Menu + "Button-Cancel-Normal", "call " + Instant + " clickOn OkButton",
            "< bc {\"bi\":21,\"g\":40,\"queues\":{}}");
        Assert.Contains("> bc {\"bi\":21}", output.ToString());
        Assert.Equal(BuildingState.Normal, Building(21).buildingState);
        Assert.Equal(1, Building(21).level);
        Assert.NotEmpty(UnityEngine.Object.FindObjectsOfType<FlyableGold>());
    }

    [Fact]
    public void InstantUpgradeFromTheDialog()
    {
        var output = Village("\"bc\":4102444800000");
        // InstantButton on the upgrade panel leads to the instant panel, whose OK sends bi rather
        // than bu.
        PlayerRun.Run(output, "tap " + Stall + "21", "tap " + Menu + "Button-Build-Upgrade-Normal", "call " + Upgrade + " clickOn InstantButton",
            "call " + Instant + " clickOn OkButton", "< bi {\"bi\":21,\"bl\":2,\"xp\":8}");
        Assert.Contains("> bi {\"bi\":21}", output.ToString());
        Assert.Equal(2, Building(21).level);
    }

    [Fact]
    public void CollectGoldFromAStallUnlessTheStorageIsFull()
    {
        var output = Village();
        // With g equal to gq (1000), tapping stall 21 (bc 0) shows the storage-full text and sends
        // no bgc.
        PlayerRun.Run(output, "tap " + Stall + "21", "show");
        Assert.DoesNotContain("> bgc", output.ToString());
        Assert.Contains(new GoldStorageFullNotificationAdapter().getText(), output.ToString());

        // With g at 10 the same tap sends bgc. The later vars of 60 reach the HUD text after
        // another second.
        PlayerRun.Run(output, "vars {\"g\":10}", "tap " + Stall + "21", "< bgc {\"bi\":21,\"g\":50,\"bc\":4102444800000}", "vars {\"g\":60}", "wait 1");
        Assert.Contains("> bgc {\"bi\":21}", output.ToString());
        // The coins fly for 1.2 s at least, after a random delay.
        Assert.NotEmpty(UnityEngine.Object.FindObjectsOfType<FlyableGold>());
        PlayerRun.Run(output, "wait 1", "show");
        Assert.Contains("HomeScene/Gold/text: 60", output.ToString());

        // The reply's collect time makes the gold not ready again: the balloon goes and a second tap collects nothing.
        PlayerRun.Run(output, "tap " + Stall + "21");
        // Only one line starting with "> bgc" exists, so the second tap sent nothing.
        Assert.Single(output.ToString().Split('\n'), l => l.StartsWith("> bgc"));
        Assert.False(((MarketStall)Building(21).b).Balloon.gameObject.activeSelf);
    }

    [Fact]
    public void BuildingInfoShowsTheBuilding()
    {
        var output = Village("\"bc\":4102444800000");
        PlayerRun.Run(output, "tap " + Stall + "21", "tap " + Menu + "Button-Build-Information-Normal", "show");
        Assert.Contains("OverlayCanvas/BuildingInfoPanel(Clone)", output.ToString());
    }

    [Fact]
    public void CollectFoodFromAWheatfieldAndTheAirship()
    {
        var output = Village(vars: "{\"f\":10,\"fq\":1000,\"xp\":10}");
        // Two taps on wheatfield 41 produce a single bfc, because the reply's bc hides the balloon
        // before the second tap.
        PlayerRun.Run(output, "tap HomeScene/buildingParentTransform/Wheatfield_41", "< bfc {\"bi\":41,\"f\":20,\"bc\":4102444800000}",
            "tap HomeScene/buildingParentTransform/Wheatfield_41");
        Assert.Single(output.ToString().Split('\n'), l => l.StartsWith("> bfc {\"bi\":41}"));
        Assert.False(((Wheatfield)Building(41).b).Balloon.gameObject.activeSelf);
        Assert.NotEmpty(UnityEngine.Object.FindObjectsOfType<FlyableFood>());

        // The airship is tapped, and after 3 s wmFoodCollect is sent. Its reply again spawns
        // FlyableFood objects.
        PlayerRun.Run(output, "tap HomeScene/AirshipFood(Clone)", "wait 3", "< wmFoodCollect {\"mfood\":30}");
        Assert.Contains("> wmFoodCollect", output.ToString());
        Assert.NotEmpty(UnityEngine.Object.FindObjectsOfType<FlyableFood>());
    }

    [Fact]
    public void BuyFullFoodWithDiamonds()
    {
        var output = Village(vars: "{\"f\":100,\"fq\":1000,\"d\":100,\"xp\":10}");
        PlayerRun.Run(output, "call HomeScene/Food showBuyFullFoodDialog", "show");
        // fq 1000 less f 100 is 900, and the price shown is GameUtils.exchangeFood2Diamond(900).
        Assert.Contains("/priceText: " + GameUtils.exchangeFood2Diamond(900), output.ToString());
        PlayerRun.Run(output, "call OverlayCanvas/buyFoodDialog(Clone) buyFood");
        Assert.Contains("> buy_food {}", output.ToString());
    }

    [Fact]
    public void ChangeTheTowerThroughTheTowerChooser()
    {
        // Towers 61 and 62 are both level 1, with tower rows 6101 and 6201.
        var output = PlayerRun.Home(
            "< get_master_data {\"userlevel\":{\"1\":{\"total_exp\":0},\"2\":{\"total_exp\":100}},\"battleconstant\":{},"
            + "\"buildlimit\":{\"1\":{\"11\":1,\"61\":1,\"62\":1}},\"tower\":{\"6101\":{\"ranged_atk\":5},\"6201\":{\"ranged_atk\":7}}}",
            "< bg {\"buildings\":{\"11\":{\"bi\":11,\"bl\":1},\"61\":{\"bi\":61,\"bl\":1},\"62\":{\"bi\":62,\"bl\":1}},\"use\":{},\"queues\":{}}");
        PlayerRun.Run(output, "add HomeScene/Menu MenuSelectedBuilding", "add HomeScene/Name SelectedBuildingName",
            "tap HomeScene/buildingParentTransform/Tower_61", "tap " + Menu + "Button-Defence-Normal", "show");
        Assert.Contains("OverlayCanvas/TowerDialog(Clone)/textTitle: " + new TitleChooseTower().getText(), output.ToString());

        // The tchange request carries the old building as boi 61, the new one as bi 62 and level
        // 1. After the reply, building 62 is a TowerV2.
        PlayerRun.Run(output, "tap OverlayCanvas/TowerDialog(Clone)/contentTransform/prefab_ChooseTowerItem(Clone)/btnChoice#2", "< tchange {\"boi\":61,\"bi\":62}", "wait 0.5");
        Assert.Contains("> tchange {\"boi\":61,\"bi\":62,\"bl\":1}", output.ToString());
        Assert.IsType<TowerV2>(Building(62));
    }

    [Fact]
    public void BusyBuildersOfferToBoostTheUpgradeNearestItsEnd()
    {
        var output = Upgrading();
        // Stall 22 is tapped while stall 21 upgrades. The Upgrade button leads to the instant
        // panel, whose OK sends bb for 21 and no bu.
        PlayerRun.Run(output, "tap " + Stall + "22", "call " + Upgrade + " clickOn UpgradeButton", "call " + Instant + " clickOn OkButton");
        Assert.Contains("> bb {\"bi\":21", output.ToString());
        Assert.DoesNotContain("> bu", output.ToString());
    }

    [Fact]
    public void ChangeTheWallsGateThroughTheGateChooser()
    {
        // The same flow for gates: use holds an empty defbuse, and choosing Gate_52 sends gchange
        // with boi 51, bi 52 and level 1.
        var output = PlayerRun.Home(
            "< get_master_data {\"userlevel\":{\"1\":{\"total_exp\":0},\"2\":{\"total_exp\":100}},\"battleconstant\":{},"
            + "\"buildlimit\":{\"1\":{\"11\":1,\"51\":1,\"52\":1}},\"gate\":{\"5101\":{\"hp\":5},\"5201\":{\"hp\":7}}}",
            "< bg {\"buildings\":{\"11\":{\"bi\":11,\"bl\":1},\"51\":{\"bi\":51,\"bl\":1},\"52\":{\"bi\":52,\"bl\":1}},\"use\":{\"defbuse\":{}},\"queues\":{}}");
        PlayerRun.Run(output, "add HomeScene/Menu MenuSelectedBuilding", "add HomeScene/Name SelectedBuildingName",
            "tap HomeScene/buildingParentTransform/Gate_51", "tap " + Menu + "Button-Defence-Normal", "tap OverlayCanvas/GateDialog(Clone)/contentTransform/Gate_52",
            "< gchange {\"boi\":51,\"bi\":52}", "wait 0.5");
        Assert.Contains("> gchange {\"boi\":51,\"bi\":52,\"bl\":1}", output.ToString());
        Assert.IsType<GateV2>(Building(52));
    }
}
