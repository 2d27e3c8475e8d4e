/*
 * Drives the home scene through PlayerRun scripts to check academy research, forge item upgrades,
 * the hero altar and warship troops. Each setup helper feeds server replies as "< name {json}"
 * lines (master data, buildings with their queues, units, spells or heroes), then adds components
 * by path and sets player values. Tests tap or call through the UI, feed the server's answer, and
 * assert on the "> name {json}" requests and shown text gathered in the returned StringWriter, or
 * on static game state. Master data rows join a type id and a level, so unit 11 at level 1 reads
 * row 1101.
 */
using System.Linq;
using System.IO;
using Xunit;

/// <summary>Home academy and forge jobs: from the tap on the building to the reply and what the player sees.</summary>
public class AcademyTests
{
    /// <summary>
    /// Path prefix of the selected building's menu; tests append a button name such as
    /// Button-Research-Normal to tap it.
    /// </summary>
    const string Menu = "HomeScene/Menu/myTransform/";
    /// <summary>
    /// Path of an item row in the academy dialog's list; the ButtonInfo, btnChooseUnit and
    /// GoldCostText paths used below hang off it.
    /// </summary>
    const string Item = "OverlayCanvas/AcademyDialog(Clone)/contentTransform/prefab_AcademyItem(Clone)/";

    /// <summary>
    /// Builds a home with building 11 and academy 81 at level 1, unit 11 at unitLevel, the given
    /// spells, and the given queues, which are spliced into the bg reply so a test can start with
    /// research already queued.
    /// </summary>
    static StringWriter Academy(string queues = "{}", string spells = "{}", int unitLevel = 1)
    {
        // Row 1102 carries the 100 up_cost and 60000 up_time of unit 11's next level and row 302
        // the 40 and 60000 of spell 3's; userlevel 2 starts at 100 total exp, and buildlimit
        // allows one each of buildings 11 and 81 at level 1.
        var output = PlayerRun.Home(
            "< get_master_data {\"userlevel\":{\"1\":{\"total_exp\":0},\"2\":{\"total_exp\":100}},\"battleconstant\":{},"
            + "\"buildlimit\":{\"1\":{\"11\":1,\"81\":1}},\"academy\":{\"1\":{\"lv\":1}},\"troopupgrade\":{\"1\":{\"t11\":3,\"t3\":3}},\"spell\":{\"301\":{\"id\":301},\"302\":{\"id\":302,\"up_cost\":40,\"up_time\":60000},\"401\":{\"id\":401,\"atk\":20}},"
            + "\"infantry\":{\"1101\":{\"id\":1101,\"up_cost\":0,\"hp\":100},\"1102\":{\"id\":1102,\"up_cost\":100,\"up_time\":60000}},\"skirmisher\":{},\"supporter\":{},\"cavalry\":{}}",
            "< bg {\"buildings\":{\"11\":{\"bi\":11,\"bl\":1},\"81\":{\"bi\":81,\"bl\":1}},\"use\":{},\"queues\":" + queues + "}",
            "< ug {\"units\":{\"11\":{\"uti\":11,\"uli\":" + unitLevel + "}}}", "< sg {\"spells\":" + spells + "}");
        // Adds the menu, name, level and gold components by path, then sets the player's values
        // with a vars line, after the replies above have been fed in.
        PlayerRun.Run(output, "add HomeScene/Menu MenuSelectedBuilding", "add HomeScene/Name SelectedBuildingName", "add HomeScene/Level LevelController", "add HomeScene/Gold GoldController",
            "vars {\"g\":1000,\"gq\":1000,\"d\":100,\"xp\":10}");
        return output;
    }

    /// <summary>
    /// Looks the academy up by building id 81 on each call, so each assert reads the instance in
    /// the current scene.
    /// </summary>
    static AcademyV2 AcademyV2() => (AcademyV2)HomeSceneController.instance.getById(81);

    [Fact]
    public void AUnitsInfoShowsItsAttributes()
    {
        var output = Academy();
        // Opens the academy menu, its research list and one row's info panel, then dumps the UI;
        // the 100 checked below is infantry 1101's hp, as unit 11 is at level 1.
        PlayerRun.Run(output, "tap HomeScene/buildingParentTransform/Academy_81", "tap " + Menu + "Button-Research-Normal", "tap " + Item + "ButtonInfo", "show");
        Assert.Contains("TroopInfoItem/unitInfoGroup/unitAttributeGroups3/unitAttributeValueText: 100", output.ToString());

        // A spell at its top level (no 402 row): its info shows all the same.
        output = Academy(spells: "{\"4\":{\"sti\":4,\"sli\":1}}");
        // A fresh Academy call gives a new writer, so this assert sees only the second run's
        // output; spell 4 at level 1 reads row 401, whose atk 20 shows as 20%.
        PlayerRun.Run(output, "tap HomeScene/buildingParentTransform/Academy_81", "tap " + Menu + "Button-Research-Normal", "tap " + Item + "ButtonInfo", "show");
        Assert.Contains("TroopInfoItem/spellInfoGroup/unitAttributeGroups0/unitAttributeValueText: 20%", output.ToString());

        // So does a unit at its top level (no 1103 row).
        output = Academy(unitLevel: 2);
        PlayerRun.Run(output, "tap HomeScene/buildingParentTransform/Academy_81", "tap " + Menu + "Button-Research-Normal", "tap " + Item + "ButtonInfo", "show");
        Assert.Contains("TroopInfoItem/unitInfoGroup/unitLevelText: Lv.2", output.ToString());
    }

    [Fact]
    public void ResearchAUnitAtTheAcademyUntilItFinishes()
    {
        var output = Academy();
        PlayerRun.Run(output, "tap HomeScene/buildingParentTransform/Academy_81", "tap " + Menu + "Button-Research-Normal", "show");
        // 100 is the up_cost of row 1102, the level after unit 11's current 1.
        Assert.Contains(Item + "GoldCostText: 100", output.ToString());
        // Choosing the unit and pressing upgrade sends uu with only the unit type; the uu reply
        // fed after it carries the queue entry for level 2.
        PlayerRun.Run(output, "tap " + Item + "btnChooseUnit",
            "tap OverlayCanvas/AcademyDialog(Clone)/Holder/ParentPanel/TroopUpgradeItem/btnUpgrade",
            "< uu {\"uti\":11,\"queues\":{\"uti\":11,\"uli\":2,\"uftl\":1700000060000}}");
        Assert.Contains("> uu {\"uti\":11}", output.ToString());
        // The building state is checked only after the get_remain_time reply whose request_id is
        // the academy's id 81.
        PlayerRun.Run(output, "< get_remain_time {\"remain_time\":60000,\"request_id\":\"81\"}");
        Assert.Equal(BuildingState.UpgradingUnit, AcademyV2().buildingState);

        // The uf reply ends the research at uli 2 with an empty queue; the wait runs frames before
        // the state and the stored unit level are read.
        PlayerRun.Run(output, "< uf {\"uti\":11,\"uli\":2,\"xp\":3,\"queues\":{}}", "wait 0.5");
        Assert.Equal(BuildingState.Normal, AcademyV2().buildingState);
        Assert.Equal(2, SmartFoxConnection.getIns().userUnits[11].unitLevel);
    }

    [Fact]
    public void AUnitResearchIsBoostedOrCancelledFromTheAcademyMenu()
    {
        // Research already queued for unit 11 toward level 2, fed in through the bg reply so the
        // academy starts busy.
        const string Queue = "{\"uti\":11,\"uli\":2,\"uftl\":1700000060000}";
        var output = Academy(Queue);
        // Boost path: the instant button opens InstantUpgradePanel, its OkButton sends ub with a
        // client_cost, and the ub reply with an empty queue finishes the research at level 2.
        PlayerRun.Run(output, "< get_remain_time {\"remain_time\":60000,\"request_id\":\"81\"}", "tap HomeScene/buildingParentTransform/Academy_81",
            "tap " + Menu + "Button-Build-Instant-Normal", "call OverlayCanvas/InstantUpgradePanel(Clone) clickOn OkButton",
            "< ub {\"uti\":11,\"uli\":2,\"xp\":3,\"queues\":{}}");
        Assert.Contains("> ub {\"client_cost\":", output.ToString());
        Assert.Equal(BuildingState.Normal, AcademyV2().buildingState);
        Assert.Equal(2, SmartFoxConnection.getIns().userUnits[11].unitLevel);

        // Cancel path on a fresh setup: the uc request goes out empty and the uc reply clears the
        // queue, leaving unit 11 at level 1.
        output = Academy(Queue);
        PlayerRun.Run(output, "< get_remain_time {\"remain_time\":60000,\"request_id\":\"81\"}", "tap HomeScene/buildingParentTransform/Academy_81",
            "tap " + Menu + "Button-Cancel-Normal", "call OverlayCanvas/InstantUpgradePanel(Clone) clickOn OkButton", "< uc {\"uti\":11,\"g\":50,\"queues\":{}}");
        Assert.Contains("> uc {}", output.ToString());
        Assert.Equal(BuildingState.Normal, AcademyV2().buildingState);
        Assert.Equal(1, SmartFoxConnection.getIns().userUnits[11].unitLevel);
    }

    [Fact]
    public void ResearchASpellAndBuyMana()
    {
        var output = Academy(spells: "{\"3\":{\"sti\":3,\"sli\":1}}");
        PlayerRun.Run(output, "tap HomeScene/buildingParentTransform/Academy_81", "tap " + Menu + "Button-Research-Normal", "show");
        // 40 is the up_cost of row 302, the level after spell 3's current 1.
        Assert.Contains(Item + "GoldCostText: 40", output.ToString());
        // btnChooseUnit#1 picks the spell's row, whereas the plain btnChooseUnit path picks unit
        // 11's row in the unit test, as the su and uu requests show.
        PlayerRun.Run(output, "tap " + Item + "btnChooseUnit#1", "tap OverlayCanvas/AcademyDialog(Clone)/Holder/ParentPanel/TroopUpgradeItem/btnUpgrade",
            "< su {\"sti\":3,\"queues\":{\"sti\":3,\"sli\":2,\"sftl\":1700000060000}}", "< get_remain_time {\"remain_time\":60000,\"request_id\":\"81\"}");
        Assert.Contains("> su {\"sti\":3}", output.ToString());
        Assert.Equal(BuildingState.UpgradingSpell, AcademyV2().buildingState);
        // The sf reply sets spell 3 to sli 2, which myspellData then holds under the key "3".
        PlayerRun.Run(output, "< sf {\"sti\":3,\"sli\":2,\"xp\":3,\"queues\":{}}", "wait 0.5");
        Assert.Equal(BuildingState.Normal, AcademyV2().buildingState);
        Assert.Equal(2, RuntimeCenterData.myspellData.GetInt("3"));

        // BuyMana is added by path and its clickBuy called directly; no reply is fed, so only the
        // empty buymana request is checked.
        PlayerRun.Run(output, "add OverlayCanvas/BuyMana BuyMana", "call OverlayCanvas/BuyMana clickBuy");
        Assert.Contains("> buymana {}", output.ToString());
    }

    // A forge, hero 101 with its weapon at rare 1 level 1, and the next level's cost.
    static StringWriter Forge(string queues = "{}", string material = "{}")
    {
        // 101111 is hero 101's item 1 at rare 1 and level 1; 101112, its next level, holds
        // evolTime 60000, upStone 10 and the material map passed in.
        var output = PlayerRun.Home(
            "< get_master_data {\"userlevel\":{\"1\":{\"total_exp\":0},\"2\":{\"total_exp\":100}},\"battleconstant\":{},\"buildlimit\":{\"1\":{\"11\":1,\"91\":1}},"
            + "\"forge\":{\"1\":{\"lv\":1}},\"weapon_infantry\":{\"101111\":{\"id\":101111,\"res_id\":1,\"material\":{}},"
            + "\"101112\":{\"id\":101112,\"res_id\":1,\"evolTime\":60000,\"upStone\":10,\"material\":" + material + "}}}",
            "< bg {\"buildings\":{\"11\":{\"bi\":11,\"bl\":1},\"91\":{\"bi\":91,\"bl\":1}},\"use\":{},\"queues\":" + queues + "}",
            "< heroGet {\"heroes\":{\"101\":{\"hi\":101,\"hir\":{\"1\":1},\"hil\":{\"1\":1}}}}");
        PlayerRun.Run(output, "add HomeScene/Menu MenuSelectedBuilding", "add HomeScene/Name SelectedBuildingName", "add HomeScene/Level LevelController", "vars {\"ps\":100,\"xp\":10,\"d\":100}");
        return output;
    }

    /// <summary>
    /// Looks the forge up by building id 91 on each call, so each assert reads the instance in the
    /// current scene.
    /// </summary>
    static ForgeV2 ForgeV2() => (ForgeV2)HomeSceneController.instance.getById(91);

    const string Anvil = "HomeScene/buildingParentTransform/Forge_91";
    /// <summary>
    /// Equipment icon inside the forge dialog's hero list; tapping it opens the UpgradeHeroItem
    /// panel whose btnUpgrade the tests press.
    /// </summary>
    const string Weapon = "OverlayCanvas/ForgeDialog(Clone)/Holder/content/prefab_ListHeroItem(Clone)/Panel/prefab_EquipmentItem(Clone)/Icon";

    [Fact]
    public void ForgeAHeroItemUntilItFinishes()
    {
        var output = Forge();
        // heroUp names the next level's row 101112 and hero 101; the heroUp reply's queue then
        // makes ForgeV2 report that hero.
        PlayerRun.Run(output, "tap " + Anvil, "tap " + Menu + "Button-Anvil-Circle-Normal", "tap " + Weapon,
            "tap OverlayCanvas/ForgeDialog(Clone)/Holder/ParentPanel/UpgradeHeroItem/btnUpgrade",
            "< heroUp {\"queues\":{\"hi\":101,\"hit\":1,\"hir\":1,\"hil\":2,\"hftl\":1700000060000}}");
        Assert.Contains("> heroUp {\"itemID\":101112,\"hi\":101}", output.ToString());
        Assert.Equal(101, ForgeV2().heroId);

        // heroFinish raises item 1 of hero 101 to level 2 (hil {"1":2}), so the hero's item array
        // holds 101112, and the forge drops back to heroId 0 and Normal.
        PlayerRun.Run(output, "< heroFinish {\"hi\":101,\"hir\":{\"1\":1},\"hil\":{\"1\":2},\"itemID\":1,\"xp\":3,\"queues\":{}}", "wait 0.5");
        Assert.Equal(0, ForgeV2().heroId);
        Assert.Equal(BuildingState.Normal, ForgeV2().buildingState);
        Assert.Equal(new[] { 101112 }, RuntimeCenterData.myheroesData.GetIntArray("101"));
    }

    [Fact]
    public void AnItemNeedsItsMaterials()
    {
        // Row 101112 asks for 5 of material 1, which nothing in Forge's setup gives the player, so
        // the upgrade shows the not-enough-material text and sends no heroUp.
        var output = Forge(material: "{\"1\":5}");
        PlayerRun.Run(output, "tap " + Anvil, "tap " + Menu + "Button-Anvil-Circle-Normal", "tap " + Weapon,
            "tap OverlayCanvas/ForgeDialog(Clone)/Holder/ParentPanel/UpgradeHeroItem/btnUpgrade", "show");
        // The expected text comes from NotEnoughMaterialNotifycationAdapter itself, so the assert
        // does not hard-code its wording.
        Assert.Contains(new NotEnoughMaterialNotifycationAdapter().getText(), output.ToString());
        Assert.DoesNotContain("> heroUp", output.ToString());
    }

    [Fact]
    public void AForgingIsBoostedOrCancelledFromTheForgeMenu()
    {
        // Queue entry for hero 101's item 1 at rare 1 heading to level 2.
        const string Queue = "{\"hi\":101,\"hit\":1,\"hir\":1,\"hil\":2,\"hftl\":1700000060000}";
        // Remaining-time reply addressed to the forge's id 91; ForgeV2 reports UpgradingHero only
        // once it has been fed.
        const string Remain = "< get_remain_time {\"remain_time\":60000,\"request_id\":\"91\"}";
        var output = Forge(Queue);
        PlayerRun.Run(output, Remain);
        Assert.Equal(BuildingState.UpgradingHero, ForgeV2().buildingState);
        // Boost path: the heroBoost request carries a client_cost, and its reply, shaped like
        // heroFinish, leaves item 1 at level 2, so the item array becomes 101112.
        PlayerRun.Run(output, "tap " + Anvil, "tap " + Menu + "Button-Build-Instant-Normal", "call OverlayCanvas/InstantUpgradePanel(Clone) clickOn OkButton",
            "< heroBoost {\"hi\":101,\"hir\":{\"1\":1},\"hil\":{\"1\":2},\"itemID\":1,\"xp\":3,\"queues\":{}}", "wait 0.5");
        Assert.Contains("> heroBoost {\"client_cost\":", output.ToString());
        Assert.Equal(BuildingState.Normal, ForgeV2().buildingState);
        Assert.Equal(new[] { 101112 }, RuntimeCenterData.myheroesData.GetIntArray("101"));

        output = Forge(Queue);
        // Cancel path on a fresh setup: a PowerStoneController is added before the tap, the
        // heroCancel reply carries ps 10 and an empty queue, and the forge returns to Normal with
        // heroId 0.
        PlayerRun.Run(output, Remain, "add HomeScene/PowerStone PowerStoneController", "tap " + Anvil, "tap " + Menu + "Button-Cancel-Normal",
            "call OverlayCanvas/InstantUpgradePanel(Clone) clickOn OkButton", "< heroCancel {\"ps\":10,\"queues\":{}}", "wait 0.5");
        Assert.Contains("> heroCancel {}", output.ToString());
        Assert.Equal(BuildingState.Normal, ForgeV2().buildingState);
        Assert.Equal(0, ForgeV2().heroId);
    }

    // The four warships and the infantry altar, infantry 11 on board (12 owned too) and hero 101 on the altar (102 owned too).
    static StringWriter Harbour(string ships = ",\"602\":{\"bi\":602,\"bl\":1},\"603\":{\"bi\":603,\"bl\":1},\"604\":{\"bi\":604,\"bl\":1}")
    {
        // Builds 20 weapon rows, for heroes 101 to 105 and items 1 to 4 at rare 1 level 1: hero
        // 101's item 4 gives 101000 + 400 + 11 = 101411.
        var heroItems = string.Join(",", System.Linq.Enumerable.Range(101, 5).SelectMany(h => System.Linq.Enumerable.Range(1, 4).Select(t => "\"" + (h * 1000 + t * 100 + 11) + "\":{\"id\":" + (h * 1000 + t * 100 + 11) + "}")));
        // Warship 601 carries unit 11 and altar 131 holds hero 101 through the use block; infantry
        // 1101 and 1201 give unit types 11 and 12 sizes 2 and 4 against a barrack capacity of 20.
        var output = PlayerRun.Home(
            "< get_master_data {\"userlevel\":{\"1\":{\"total_exp\":0},\"2\":{\"total_exp\":100}},\"battleconstant\":{},"
            + "\"buildlimit\":{\"1\":{\"11\":1,\"131\":1,\"601\":1,\"602\":1,\"603\":1,\"604\":1}},\"barrack\":{\"1\":{\"lv\":1,\"capacity\":20}},\"weapon_infantry\":{" + heroItems + "},"
            + "\"infantry\":{\"1101\":{\"id\":1101,\"unit_size\":2},\"1201\":{\"id\":1201,\"unit_size\":4}},\"skirmisher\":{},\"supporter\":{},\"cavalry\":{}}",
            "< bg {\"buildings\":{\"11\":{\"bi\":11,\"bl\":1},\"131\":{\"bi\":131,\"bl\":1},\"601\":{\"bi\":601,\"bl\":1}" + ships + "},"
            + "\"use\":{\"herosuse\":{\"131\":101},\"unitsuse\":{\"601\":11},\"defbuse\":{}},\"queues\":{}}",
            "< ug {\"units\":{\"11\":{\"uti\":11,\"uli\":1},\"12\":{\"uti\":12,\"uli\":1}}}",
            "< heroGet {\"heroes\":{\"101\":{\"u\":\"P1\",\"hi\":101,\"hir\":{\"1\":1,\"2\":1,\"3\":1,\"4\":1},\"hil\":{\"1\":1,\"2\":1,\"3\":1,\"4\":1}},\"102\":{\"u\":\"P1\",\"hi\":102,\"hir\":{\"1\":1,\"2\":1,\"3\":1,\"4\":1},\"hil\":{\"1\":1,\"2\":1,\"3\":1,\"4\":1}}}}");
        PlayerRun.Run(output, "add HomeScene/Menu MenuSelectedBuilding", "add HomeScene/Name SelectedBuildingName");
        return output;
    }

    [Fact]
    public void PutAnotherHeroOnTheAltar()
    {
        var output = Harbour();
        // The tap on btn_Choice#2 follows a 0.1 second wait so frames run after the dialog opens;
        // the heroChange reply then confirms hero 102 for building 131.
        PlayerRun.Run(output, "tap HomeScene/unitParentTransform/HeroAltar_131", "tap " + Menu + "Button-Hero-Normal", "wait 0.1",
            "tap OverlayCanvas/HeroAltarDialog(Clone)/content/ChooseHeroItem(Clone)/btn_Choice#2", "< heroChange {\"hi\":102,\"bi\":131}", "wait 0.5");
        Assert.Contains("> heroChange {\"hi\":102,\"bi\":131}", output.ToString());
        // The altar's hero is read two ways: from the heroesUse map in myUse, keyed by building
        // id, and from the scene's heroInfantry.
        Assert.Equal(102, RuntimeCenterData.myUse.GetSFSObject(SFSUse.Params.heroesUse).GetInt("131"));
        Assert.Equal(102, HomeSceneController.instance.heroInfantry.heroId);
    }

    [Fact]
    public void ChooseTheTroopOfAWarship()
    {
        var output = Harbour();
        // btnChoice#2 chooses unit type 12, so after the uchange reply the warship's unitType is
        // 1201, unit 12's level 1 row.
        PlayerRun.Run(output, "tap HomeScene/buildingParentTransform/Warship_601", "tap " + Menu + "Button-Training-Normal",
            "tap OverlayCanvas/ChooseTroopDialog(Clone)/contentTransform/ChooseTroopItem(Clone)/btnChoice#2", "< uchange {\"bi\":601,\"uti\":12}", "wait 0.5");
        Assert.Contains("> uchange {\"uti\":12,\"bi\":601}", output.ToString());
        Assert.Equal(1201, ((WarshipV2)HomeSceneController.instance.getById(601)).unitType);

        // With only this warship built, the choice goes out and the dialog closes.
        output = Harbour("");
        // No uchange reply and no wait are fed in this run, so the dialog closes on the tap alone.
        PlayerRun.Run(output, "tap HomeScene/buildingParentTransform/Warship_601", "tap " + Menu + "Button-Training-Normal",
            "tap OverlayCanvas/ChooseTroopDialog(Clone)/contentTransform/ChooseTroopItem(Clone)/btnChoice#2");
        Assert.Null(UnityEngine.Object.FindObjectOfType<TroopDialog>());
    }
}
