/*
 * Drives complete battle flows through the scripted player harness and checks what the client
 * sends and how scenes and shared runtime state change. Each test builds a home from the static
 * master and home replies and opens an entry point: a world map land, the replay log, a clan map,
 * the arena, the training camp or a help question. It then feeds server replies as "< command
 * json" lines and reads each command's last message from GameServer.Received. The chosen battle
 * adapter is read from RuntimeCenterData.currentBattleAdpater, so the scout reply must be fed
 * before that check.
 */
using System.Collections.Generic;
using System.Linq;
using Sfs2X;
using Sfs2X.Entities.Data;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class BattleModeTests
{
    /// <summary>
    /// Master data the home loads. Infantry 1101 is ordinary and 1201 far stronger (hp 9999,
    /// melee_atk 999). Row 1 of defense_rewards has reward_1 of 5. Puzzle list 1 ties land 181 to
    /// puzzle 1001, and trainingpuzzle holds 1001 and the next one, 1002.
    /// </summary>
    const string Master = "< get_master_data {\"userlevel\":{\"2\":{\"total_exp\":100}},\"battleconstant\":{\"Battle Scout Cool Down Controller\":30},\"buildlimit\":{\"1\":{}},\"blackfortress\":{},\"unlockcloud\":{\"0\":{\"price\":500}}," +
        "\"barrack\":{\"1\":{\"lv\":1,\"capacity\":10}},\"infantry\":{\"1101\":{\"hp\":100,\"melee_atk\":30,\"power\":10,\"unit_size\":1},\"1201\":{\"hp\":9999,\"melee_atk\":999,\"power\":10,\"unit_size\":1}}," +
        "\"defense_rewards\":{\"1\":{\"kill_1\":0,\"reward_1\":5,\"kill_2\":9,\"kill_3\":99}}," +
        "\"puzzlelist\":{\"1\":{\"id\":1,\"name\":\"Camp\",\"puzzle_id\":[1001],\"land_id\":181,\"hq_training\":1}}," +
        "\"trainingpuzzle\":{\"1001\":{\"unlock_units\":{},\"tips_id\":[7]},\"1002\":{\"unlock_units\":{}}}}";
    /// <summary>
    /// Enemy fields spliced into scout replies and saved replays: an enemy named Foe at level 3
    /// with no units, heroes, buildings or reward, and a zero start cost. Tests that need enemy
    /// units append their own o_unit after it.
    /// </summary>
    const string Foe = "\"name\":\"Foe\",\"lv\":3,\"start_cost\":0,\"start_cost_type\":\"food\",\"reward\":{},\"o_unit\":{},\"o_hero\":{},\"o_buildings\":[]";

    // A castle, a radar, a warship with infantry; a Competition land 111 and a Camp land 181.
    static System.IO.StringWriter Home()
    {
        // Land 111 has type 2 and land 181 type 8, the same numbers the raid and training camp
        // scouts later send as their type. Stage 1 of land 181 is recorded at puzzle 1001, and
        // unitsuse places unit 11 in building 601.
        return PlayerRun.Home(Master, "< bg {\"buildings\":{\"11\":{\"bi\":11,\"bl\":1},\"71\":{\"bi\":71,\"bl\":1},\"601\":{\"bi\":601,\"bl\":1}},\"use\":{\"unitsuse\":{\"601\":11},\"herosuse\":{},\"defbuse\":{}},\"queues\":{}}",
            "< ug {\"units\":{\"11\":{\"uti\":11,\"uli\":1}}}", "< wg {\"lands\":{\"111\":{\"type\":2,\"lv\":3,\"i\":111},\"181\":{\"type\":8,\"lv\":1,\"i\":181,\"stageo\":{\"1\":1001}}}}");
    }

    // The battle scene's scripts as the scene holds them; the Start button, with this reply to its start command.
    static void Fight(System.IO.StringWriter output, string start, string cmd = "battleStart", int seconds = 10)
    {
        // The scene's scripts are loaded before the tap, so the Start button exists to be tapped.
        PlayerRun.Run(output, PlayerRun.BattleScene);
        // The reply line comes after the tap so it answers the start command just sent. The wait
        // lets the fight run: 40 seconds for the two-id war fight, and 1 where a test feeds more
        // lines itself.
        PlayerRun.Run(output, "tap BattleScene/PreStart/button", "< " + cmd + " " + start, "wait " + seconds);
    }

    /// <summary>
    /// The enemy base on land 111, tapped before the raid or change-enemy button is clicked.
    /// </summary>
    const string Raid = "tap WorldMapScene/1/111/EnermyBase(Clone)";

    /// <summary>
    /// Takes the newest message with this command, so after a repeat the latest one is checked.
    /// Enumerable.Last throws when none was sent, which fails the test.
    /// </summary>
    static ISFSObject Sent(string cmd) => GameServer.Received.Last(r => r.Key == cmd).Value;
    static bool WasSent(string cmd) => GameServer.Received.Any(r => r.Key == cmd);

    // What the game logs (errors and exceptions go to standard error) while these lines run.
    static string Logged(System.IO.StringWriter output, params string[] lines)
    {
        var log = new System.IO.StringWriter();
        var stderr = System.Console.Error;
        // Standard error goes to a fresh writer only while these lines run. The finally restores
        // the old writer even if a line throws, so later runs log as before.
        System.Console.SetError(log);
        try { PlayerRun.Run(output, lines); } finally { System.Console.SetError(stderr); }
        return log.ToString();
    }

    [Fact]
    public void RaidScoutsAWorldLandStartsAndEndsTheBattle()
    {
        var output = Home();
        PlayerRun.WorldMap(output, 111);
        PlayerRun.Run(output, Raid, "call WorldMapScene/btnRaid2 clickOn", "wait 1.5");
        // The scout carries land 111's type, 2.
        Assert.Equal(2, Sent("battleScout").GetInt("type"));
        // The reply names no place and carries e_tag E1, which the end later sends back in
        // unlock_enemy_online.
        PlayerRun.Run(output, "< battleScout {\"i\":111,\"type\":2,\"online\":false,\"e_tag\":\"E1\",\"back\":\"world\"," + Foe + "}", "wait 0.5");
        var adapter = Assert.IsType<NormalBattleAdapter>(RuntimeCenterData.currentBattleAdpater);
        // The reply names no place: the battle takes one of the land's region.
        Assert.Equal(default(BattlePlace).ToString(), adapter.battleData.GetSFSObject("environment").GetUtfString("place"));

        // An offline start reply lets the battle begin. The test expects the end, after ten
        // seconds against Foe's empty army, to report a win.
        Fight(output, "{\"online\":false}");
        // The end reply raises land 111 from level 3 to 4. Continue on the end dialog returns to
        // the world map.
        PlayerRun.Run(output, "< battleEnd {\"type\":1,\"lv\":4,\"i\":111}", "wait 1", "call prefab_EndBattleDialog(Clone) continueClicked", "wait 2");

        Assert.Equal(2, Sent("battleStart").GetInt("type"));
        Assert.True(Sent("battleEnd").GetBool("is_win"));
        Assert.True(WasSent("battle_end_change_vars"));
        Assert.Equal("E1", Sent("unlock_enemy_online").GetUtfString("e_tag"));
        // The reward is 5, the reward_1 of defense_rewards row 1 in the master data.
        Assert.Equal("{\"d\":5}", Sent("save_replay").GetUtfString("reward"));
        Assert.Equal(4, RuntimeCenterData.lands.GetSFSObject("111").GetInt("lv"));
        Assert.Equal(111, PreferenceManager.getLandIdWin());
        Assert.Equal("WorldMapScene", ScreenManager.currentSceneName);
    }

    [Fact]
    public void ChangeEnemyAsksTheServerAndTheLandTakesTheNewEnemy()
    {
        var output = Home();
        PlayerRun.WorldMap(output, 111);
        PlayerRun.Run(output, Raid, "call WorldMapScene/btnChangeEnemy clickOn");
        // The change request names the land by its id, i.
        Assert.Equal(111, Sent("enemychange").GetInt("i"));
        // The reply keys the new land by its id. The test expects level 7 to replace level 3 and
        // the land to be back in the Normal state.
        PlayerRun.Run(output, "< enemychange {\"i\":111,\"111\":{\"type\":2,\"lv\":7,\"i\":111}}", "wait 0.1");
        var land = WorldMapSceneController.instance.getLandById(111);
        Assert.Equal(7, land.level);
        Assert.Equal(LandState.Normal, land.landState);
    }

    // A log entry as "get_replay" lists it: the attacker's saved battle under "rep".
    static string Replay(long date, string reward) =>
        "{\"u\":\"P1\",\"f\":0,\"v\":0,\"b\":1967,\"revenge\":0,\"d\":" + date + ",\"reward\":\"" + reward + "\",\"rep\":\"" +
        ("{\"i\":111,\"type\":2,\"e_tag\":\"E1\",\"back\":\"world\",\"result\":true,\"player_side\":false,\"environment\":{\"place\":\"Swamp\",\"condition\":\"Rain\"}," + Foe +
         ",\"random_data\":{\"i\":[3],\"f\":[]},\"user_action_data\":[]}").Replace("\"", "\\\"") + "\"}";

    /// <summary>
    /// Loads the prefab from Resources, clones it and adds a new T to the clone. It returns that
    /// component so a test can call its handlers directly.
    /// </summary>
    static T AddTo<T>(string prefab) where T : Component =>
        ((GameObject)Object.Instantiate(Resources.Load(prefab))).AddComponent<T>();

    [Fact]
    public void ReplayLogListsAttacksPlaysOneBackAndClaimsTheDefenceReward()
    {
        var output = Home();
        var dialog = AddTo<WorldMapActivityDialog>("Prefabs/Dialogs/WorldMapActivityDialog");
        // The dialog asks for the log as soon as it is added, 20 entries at most.
        Assert.Equal(20, Sent("get_replay").GetInt("limit"));
        // Three entries. The second carries reward {"d":3}, escaped once for the reward string and
        // once more inside rep's row. The third has its result true turned to false, the only
        // "true" in an entry, so it is a lost attack.
        PlayerRun.Run(output, "< get_replay {\"arr\":[" + Replay(1699999000000, "") + "," + Replay(1699999500000, "{\\\"d\\\":3}") + ","
            + Replay(1699999700000, "").Replace("true", "false") + "]}", "wait 0.1");
        // Rows follow the order of arr.
        var items = dialog.go_Content.GetComponentsInChildren<ReplayItem>();
        Assert.Equal(3, items.Length);
        Assert.Equal("Foe", items[0].name_text.text);
        Assert.True(items[0].revenge_panel.activeSelf);
        // A lost attack's row hides its revenge and the shared raid panel, not the dialog.
        Assert.False(items[2].revenge_panel.activeSelf);
        Assert.True(items[0].gameObject.activeInHierarchy);

        AddTo<DiamondController>("Prefabs/HUD/Diamond"); // the scene's diamond counter, where the diamonds fly
        // Claiming the second row's reward.
        items[1].btnClaimDefReward.onClick.Invoke();
        // The claim sends the entry back under replay_data, and its reward string parses to d of
        // 3.
        Assert.Equal(3, SFSObject.NewFromJsonData(Sent("claim_replay_reward").GetSFSObject("replay_data").GetUtfString("reward")).GetInt("d"));
        Assert.True(items[1].buttonReplay.gameObject.activeSelf);

        // Replaying the first entry loads the battle scene with a replay adapter built from its
        // rep.
        items[0].replay();
        PlayerRun.Run(output, "wait 1");
        Assert.Equal("BattleScene", ScreenManager.currentSceneName);
        var adapter = Assert.IsType<ReplayBattleAdapter>(RuntimeCenterData.currentBattleAdpater);
        Assert.True(adapter.isReplayBattle);
        // Rain comes from rep's environment condition.
        Assert.Equal(BattleCondition.Rain, adapter.battleCondition);
        // rep's random_data lists 3 first, so the replay's first draw returns 3.
        Assert.Equal(3, adapter.randomAdapter.random(0, 10));
    }

    [Fact]
    public void RevengeScoutsTheAttackerAttacksAndEnds()
    {
        var output = Home();
        var item = AddTo<ReplayItem>("Prefabs/WorldMap/ReplayItem");
        // The entry is built straight from Replay's JSON rather than from a get_replay reply, so
        // its revenge starts at 0.
        var entry = new WorldMapReplayData(SFSObject.NewFromJsonData(Replay(1699999000000, "")));
        item.setdataWorldMapRevenge(entry);
        item.scoutRevenge();
        // The revenge scout sends the attacker's e_tag from the entry.
        Assert.Equal("E1", Sent("scout_revenge").GetUtfString("e_tag"));
        PlayerRun.Run(output, "< scout_revenge {\"online\":false,\"i\":0,\"type\":2,\"e_tag\":\"E1\",\"back\":\"world\"," + Foe + "}", "wait 0.5");
        Assert.Equal("BattleScene", ScreenManager.currentSceneName);
        var adapter = Assert.IsType<RevengeBattleAdapter>(RuntimeCenterData.currentBattleAdpater);

        // The start is sent through the adapter directly, not through the battle scene's Start
        // button.
        adapter.sendStartBattle(new StartBattleAction(null));
        // atk_revenge carries the entry's d value back unchanged.
        Assert.Equal(1699999000000, Sent("atk_revenge").GetLong("d"));
        PlayerRun.Run(output, "< atk_revenge {\"online\":false}", "wait 0.1");
        // A second identical reply checks that a repeated start is handled without an exception.
        Assert.DoesNotContain("Exception", Logged(output, "< atk_revenge {\"online\":false}")); // a repeated start reply
        // Ending with UnitSide.Left is sent as a win.
        adapter.sendEndBattle(null, null, UnitSide.Left);
        Assert.True(Sent("end_revenge").GetBool("is_win"));
        PlayerRun.Run(output, "< end_revenge {}", "wait 0.1");
        // The end_revenge reply marks the entry as revenged, turning revenge from 0 to 1.
        Assert.Equal(1, entry.revenge);
    }

    // A land of the clan's maps: 4 of its 10 points left, three infantry holding it.
    const string Land = "{\"land_id\":1,\"land_type\":1,\"level\":3,\"start_point\":10,\"point\":4,\"name\":\"Hill\",\"cam_id\":2," +
        "\"start_enemy\":\"{\\\"unit\\\":{\\\"1101\\\":3}}\",\"enemy\":\"{\\\"unit\\\":{\\\"1101\\\":3}}\",\"bonus\":\"{}\"}";
    /// <summary>
    /// Map content child 1 matches camp_id 1 in Campaign's room variables.
    /// </summary>
    const string CampaignMap = "CampaignScene/campaignController/startedCampaignController/mapContent/1";
    /// <summary>
    /// Attack map child 2 matches atk_cam_id 2 in War's room variables.
    /// </summary>
    const string WarMap = "CampaignScene/clanWarDialog/startedClanWarController/atkMapContent/2";

    // With these user and clan room variables, the infantry's close combat, the map prefab's lands as the editor places them: the village slot 0 with a road
    // to land 1, and land 1; the clan war button opens the campaign scene (then the lines `open`), and land 1 (its object `land`) is tapped.
    static System.IO.StringWriter ClanMap(string vars, string room, string prefab, string slot, string land, params string[] open)
    {
        var output = Home();
        // "vars" sets the user variables and "room C1" the clan room named by ts. Both creep
        // prefabs get the melee skill so infantry on either side can fight. Slot 1 is typed
        // MERCENARY_CAMP, and Foots/1 is the road from slot 0.
        PlayerRun.Run(output, "vars " + vars, "room C1 " + room, "add Prefabs/Creep/1100/Blue1100 MeleeSkill", "add Prefabs/Creep/1100/Red1100 MeleeSkill", "add " + prefab + "/0 " + slot, "add " + prefab + "/0/Foots/1", "add " + prefab + "/1 " + slot + " landType=MERCENARY_CAMP",
            "add HomeScene/ClanWar ClanWarButton", "call HomeScene/ClanWar onClick", "wait 1.5");
        // Only Campaign passes lines here; they run after the clan war button and before the land
        // is tapped.
        PlayerRun.Run(output, open);
        // "show" writes the scene to output, which tests then search for popup and notice text.
        PlayerRun.Run(output, "wait 1", "call " + land + " onClick", "show");
        return output;
    }

    /// <summary>
    /// The campaign map needs mturn and an added CampaignButton click before its CampaignLandUI can
    /// be tapped.
    /// </summary>
    static System.IO.StringWriter Campaign() => ClanMap("{\"ts\":\"C1\",\"mturn\":2}", "{\"camp_id\":1,\"land1\":" + Land + "}",
        "Prefabs/CampaignMap/CampaignWar/1", "CampaignLandSlot", CampaignMap + "/1/CampaignLandUI(Clone)", "add CampaignScene/CampaignButton Button", "call CampaignScene clickOn CampaignButton");

    /// <summary>
    /// The war map needs war_t and no extra lines; its land UI clone is LandUI.
    /// </summary>
    static System.IO.StringWriter War() => ClanMap("{\"ts\":\"C1\",\"war_t\":1}", "{\"def_cam_id\":1,\"atk_cam_id\":2,\"atkland1\":" + Land + "}",
        "Prefabs/CampaignMap/ClanWar/2", "ClanWarLandSlot", WarMap + "/1/LandUI(Clone)");

    [Fact]
    public void ClanCampaignBattleScoutsStartsAndEndsWithTheRemainingEnemy()
    {
        var output = Campaign();

        // The popup shows the land's point over its start_point: 4 of 10.
        Assert.Contains(CampaignMap + "/scoutLandPopup/text_Point: 4/10", output.ToString());
        PlayerRun.Run(output, "tap " + CampaignMap + "/scoutLandPopup/btn_Scout");

        Assert.Equal(1, Sent("camp_scout_battle").GetInt("land_id"));
        // Type 10 battle: one own 1101 in m_unit against three enemy 1101 in o_unit, with the
        // land's fighting_end.
        PlayerRun.Run(output, "< camp_scout_battle {\"i\":1,\"type\":10,\"back\":\"campaign\",\"environment\":{\"place\":\"Tomb\"}," + Foe +
            ",\"o_unit\":{\"1101\":3},\"m_unit\":{\"1101\":1},\"land_data\":{\"land_id\":1,\"land_type\":1,\"fighting_end\":1700000100000}}", "wait 0.5");
        Assert.IsType<TorlaLia.ServerCampaignBattleDataAdapter>(RuntimeCenterData.currentBattleAdpater);

        // Fight waits only 1 second, so the repeated start reply below arrives while the battle is
        // running; the next line waits out the rest.
        Fight(output, "{}", "camp_start_battle", 1);
        // The server repeats its start reply: the battle, already started, goes on.
        Assert.DoesNotContain("Exception", Logged(output, "< camp_start_battle {}"));
        PlayerRun.Run(output, "wait 9");
        Assert.True(WasSent("camp_start_battle"));
        // With one 1101 against three of the same, the test expects a loss and some 1101 left in
        // the enemy JSON sent with the end.
        Assert.False(Sent("camp_end_battle").GetBool("is_win"));
        Assert.True(SFSObject.NewFromJsonData(Sent("camp_end_battle").GetUtfString("enemy")).GetSFSObject("unit").GetInt("1101") > 0);
        Assert.True(WasSent("save_campaign_replay"));
        // Continue leads to CampaignScene; the scout reply's back value was campaign.
        PlayerRun.Run(output, "wait 1", "call prefab_EndBattleDialog(Clone) continueClicked", "wait 2");
        Assert.Equal("CampaignScene", ScreenManager.currentSceneName);
    }

    [Fact]
    public void ClanWarBattleScoutsStartsAndEndsWithTheRemainingEnemy()
    {
        var output = War();
        PlayerRun.Run(output, "tap " + WarMap + "/scoutLandPopup/btn_Scout");
        Assert.Equal(1, Sent("war_scout_battle").GetInt("land_id"));
        // The land's enemy JSON holds one 1101 and a null hero entry.
        PlayerRun.Run(output, "< war_scout_battle {\"i\":1,\"type\":12,\"back\":\"campaign\",\"environment\":{\"place\":\"Tomb\"}," + Foe +
            ",\"o_unit\":{\"1101\":1},\"land_data\":{\"land_id\":1,\"fighting_end\":1700000100000,\"enemy\":\"{\\\"unit\\\":{\\\"1101\\\":1},\\\"hero\\\":null}\"}}", "wait 0.5");
        Assert.IsType<ClanWarBattleAdapter>(RuntimeCenterData.currentBattleAdpater);

        // The default ten-second fight.
        Fight(output, "{}", "war_start_battle");
        // The start carries the fighting_end from the scout reply's land_data.
        Assert.Equal(1700000100000, Sent("war_start_battle").GetLong("fighting_end"));
        // The land's enemy had a null hero entry: the end is still sent, the hero dropped with the dead infantry.
        Assert.True(WasSent("war_end_battle"));
        // No 1101 survived, and the null hero is not written, leaving an empty object.
        Assert.Equal("{}", Sent("war_end_battle").GetUtfString("enemy"));
        Assert.True(WasSent("save_campaign_replay"));
        // The land as the server then stores it: no unit left and a null hero.
        Assert.DoesNotContain("Exception", Logged(output, "room C1 {\"atkland1\":" + Land.Replace("\"enemy\":\"{\\\"unit\\\":{\\\"1101\\\":3}}\"", "\"enemy\":\"{\\\"unit\\\":{\\\"1101\\\":0},\\\"hero\\\":null}\"") + "}", "wait 0.5"));

        // Two infantry ids hold a land, and only the strong 1201 lives on: each id keeps its own survivors.
        output = War();
        // The 1200 creep prefab also gets the melee skill before the scout, whose land holds one
        // 1101 and one 1201.
        PlayerRun.Run(output, "add Prefabs/Creep/1200/Red1200 MeleeSkill", "tap " + WarMap + "/scoutLandPopup/btn_Scout", "< war_scout_battle {\"i\":1,\"type\":12,\"back\":\"campaign\",\"environment\":{\"place\":\"Tomb\"}," + Foe +
            ",\"o_unit\":{\"1101\":1,\"1201\":1},\"land_data\":{\"land_id\":1,\"fighting_end\":1700000100000,\"enemy\":\"{\\\"unit\\\":{\\\"1101\\\":1,\\\"1201\\\":1}}\"}}", "wait 0.5");
        Fight(output, "{}", "war_start_battle", 40);
        // 1101, with no survivors, is dropped, and 1201 keeps its one.
        Assert.Equal("{\"unit\":{\"1201\":1}}", Sent("war_end_battle").GetUtfString("enemy"));
    }

    /// <summary>
    /// Arena reply of type 11 at difficulty 2, giving the player five 1101 and a hero entry.
    /// </summary>
    const string Arena = "{\"i\":0,\"type\":11,\"difficult\":2,\"back\":\"home\",\"environment\":{\"place\":\"Winter\"}," + Foe +
        ",\"unit\":{\"infantry\":{\"1101\":5}},\"hero\":{\"infantry\":{\"1\":[1,2]}}}";

    [Fact]
    public void SingleArenaFightsEndsWithTheDifficultyAndContinuesToTheNextFight()
    {
        var output = Home();
        var top = AddTo<TopSingleArenaDialog>("Prefabs/Dialogs/TopSingleArenaDialog/TopSingleArenaDialog");
        // Leaderboard reply: one top player and sa_turn 3, which the dialog shows as its turn
        // text.
        PlayerRun.Run(output, "wait 0.1", "< as_leaderboard {\"arr\":[{\"sa_playertag\":\"P2\",\"sa_nickname\":\"Ann\",\"sa_point\":90}]," +
            "\"sa_point\":40,\"sa_turn\":3,\"is_start\":true,\"remain_time\":600}", "wait 0.1");
        Assert.Equal("3", top.turn.text);
        Assert.Equal("Ann", SingleArenaController.instance.topPlayerList[0].nickname);
        // The dialog's battle button is added and clicked directly; it sends arena_single.
        AddTo<BattleSingleArenaButton>("Prefabs/Dialogs/TopSingleArenaDialog/BattleButton").clickOn();
        PlayerRun.Run(output, "wait 1");
        Assert.True(WasSent("arena_single"));
        PlayerRun.Run(output, "< arena_single " + Arena, "wait 0.5");
        Assert.Equal("BattleScene", ScreenManager.currentSceneName);
        var adapter = Assert.IsType<ArenaSingleBattleAdapter>(RuntimeCenterData.currentBattleAdpater);
        // Five comes from the reply's unit.infantry.
        Assert.Equal(5, adapter.playerInfantry.GetInt("1101"));

        adapter.sendStartBattle(new StartBattleAction(null));
        // has_turn false makes the adapter report out_of_turn.
        PlayerRun.Run(output, "< battleStart {\"has_time\":true,\"has_turn\":false}", "wait 0.1");
        Assert.Equal(eCanStartBattle.out_of_turn, adapter.canStartBattle);
        adapter.sendEndBattle(null, null, UnitSide.Left);
        // The end carries back the reply's difficulty, 2.
        Assert.Equal(2, Sent("battleEnd").GetInt("difficult"));

    }

    [Fact]
    public void TheArenasNextFightIsSetUpFromTheContinueButton()
    {
        var output = PlayerRun.Home(Master.Replace("\"battleconstant\":{}", "\"battleconstant\":{\"Battle Scout Cool Down Controller\":30}"));
        // This time the arena opens from a button added to the home scene.
        PlayerRun.Run(output, "add HomeScene/Arena BattleSingleArenaButton", "call HomeScene/Arena clickOn", "wait 1", "< arena_single " + Arena, "wait 0.5");
        PlayerRun.Run(output, PlayerRun.BattleScene);
        // has_turn true lets the fight start; a Continue button is then added to the battle scene
        // and clicked.
        PlayerRun.Run(output, "tap BattleScene/PreStart/button", "< battleStart {\"has_time\":true,\"has_turn\":true}", "wait 1",
            "add BattleScene/Continue ContinueSingleArenaButton", "call BattleScene/Continue clickOn", "wait 2");
        Assert.True(WasSent("arena_single_continue"));
        PlayerRun.Run(output, "< arena_single_continue " + Arena, "wait 1");
        // The continue reply sets up the next fight in the UserReview step.
        Assert.Equal(BattleStep.UserReview, BattleTurnController.getIns().battleStep);

        // The next fight starts from the same Start button.
        PlayerRun.Run(output, "tap BattleScene/PreStart/button", "< battleStart {\"has_time\":true,\"has_turn\":true}", "wait 1");
        // One battleStart per fight, so two after the second tap.
        Assert.Equal(2, GameServer.Received.Count(r => r.Key == "battleStart"));
        Assert.NotEqual(BattleStep.UserReview, BattleTurnController.getIns().battleStep);
    }

    [Fact]
    public void TrainingCampDialogScoutsTheStagesNextPuzzleAndEndsIt()
    {
        var output = Home();
        PlayerRun.WorldMap(output, 181);
        // Tapping the training camp on land 181 opens its dialog, whose fight button sends the
        // scout.
        PlayerRun.Run(output, "tap WorldMapScene/1/181/TrainingCamp(Clone)", "wait 0.1", "tap OverlayCanvas/TrainingCampDialog(Clone)/fightBehaviour/fightButton");
        // The scout carries land 181's type, 8.
        Assert.Equal(8, Sent("battleScout").GetInt("type"));
        PlayerRun.Run(output, "< battleScout {\"i\":181,\"type\":8,\"back\":\"world\",\"m_unit\":{\"1101\":1}," + Foe + "}", "wait 0.5");
        var adapter = Assert.IsType<TrainingGroundBattleAdapter>(RuntimeCenterData.currentBattleAdpater);
        // The stage records 1001, and the adapter takes the next puzzle, 1002.
        Assert.Equal(1002, adapter.trainingId);

        Fight(output, "{}");
        Assert.Equal(181, Sent("battleStart").GetInt("i"));
        Assert.Equal(1002, Sent("battleEnd").GetInt("puzzle_id"));
        PlayerRun.Run(output, "< battleEnd {\"type\":8,\"lv\":1,\"i\":181,\"stageo\":{\"1\":1002}}", "wait 0.1");
        // The end reply's stageo replaces the stored stage, now 1002.
        Assert.Equal(1002, RuntimeCenterData.lands.GetSFSObject("181").GetSFSObject("stageo").GetInt("1"));
    }

    [Fact]
    public void AskForHelpListsOwnQuestionsAndAnotherPlayersQuestionIsFoughtAndAnswered()
    {
        var output = Home();
        var list = AddTo<UserAskForHelpListController>("Prefabs/Dialogs/AskForHelp/UserAskForHelpDialog/ListHelpPanel");
        PlayerRun.Run(output, "wait 0.1");
        // The first request carries b of 1967.
        Assert.Equal(1967, Sent("get_user_ask_for_help_list").GetInt("b"));
        // Each entry's bd is escaped JSON, whose name becomes the row's name text.
        PlayerRun.Run(output, "< get_user_ask_for_help_list {\"arr\":[{\"u\":\"P1\",\"t\":1699999000000,\"state\":1,\"bd\":\"{\\\"name\\\":\\\"Foe\\\"}\"}]}", "wait 0.1");
        // After the reply, the controller asks again with b one lower, 1966.
        Assert.Equal(1966, Sent("get_user_ask_for_help_list").GetInt("b"));
        var row = list.m_tableView.GetComponentInChildren<AskForHelpItem>();
        Assert.Equal("Foe", row.name_text.text);

        var getter = AddTo<GetAskForHelpController>("Prefabs/Dialogs/AskForHelp/FindQuestion");
        getter.getNewQuestion();
        Assert.True(WasSent("get_a_ask_for_help"));
        // The question's battle data, escaped to sit inside bd, gives the player four 1101.
        string bd = ("{\"i\":0,\"type\":2,\"back\":\"home\",\"environment\":{\"place\":\"Forest\"}," + Foe + ",\"infantry\":{\"1101\":4}}").Replace("\"", "\\\"");
        PlayerRun.Run(output, "< get_a_ask_for_help {\"u\":\"Q1\",\"b\":1967,\"t\":1699999000000,\"bd\":\"" + bd + "\"}", "wait 0.1");
        // A fetched question shows the answer button.
        Assert.True(getter.button_answer.activeSelf);
        getter.tryToAnswer();
        PlayerRun.Run(output, "wait 2");
        Assert.Equal("BattleScene", ScreenManager.currentSceneName);
        var adapter = Assert.IsType<AskForHelpBattleAdapter>(RuntimeCenterData.currentBattleAdpater);
        // Four comes from the question's infantry.
        Assert.Equal(4, adapter.playerUnits.GetInt("1101"));

        AddTo<AnswerAskForHelpController>("Prefabs/Battle/AnswerButton").answer1();
        Assert.Equal("Q1", Sent("answer_ask_for_help").GetUtfString("u"));
        // The answer sent back holds the same infantry, 4 of 1101.
        Assert.Equal(4, SFSObject.NewFromJsonData(Sent("answer_ask_for_help").GetUtfString("answer")).GetSFSObject("infantry").GetInt("1101"));
        AddTo<ReleaseAskForHelpController>("Prefabs/Dialogs/AskForHelp/FindQuestion").releaseQuestion();
        Assert.True(WasSent("release_question"));
    }

    [Fact]
    public void AnOnlineEnemyBlocksTheRaidAndTheStart()
    {
        var output = Home();
        PlayerRun.WorldMap(output, 111);
        // An online scout reply, then show, so the notice text reaches output.
        PlayerRun.Run(output, Raid, "call WorldMapScene/btnRaid2 clickOn", "wait 1.5", "< battleScout {\"i\":111,\"type\":2,\"online\":true}", "wait 0.5", "show");
        Assert.Contains(": " + new EnemyIsOnlineNotifycationAdapter().getText(), output.ToString());
        // The raid is not entered, and the world map stays.
        Assert.Equal("WorldMapScene", ScreenManager.currentSceneName);

        // A second raid with an offline reply does enter the battle.
        PlayerRun.Run(output, Raid, "call WorldMapScene/btnRaid2 clickOn", "wait 1.5", "< battleScout {\"i\":111,\"type\":2,\"online\":false,\"e_tag\":\"E1\",\"back\":\"world\"," + Foe + "}", "wait 0.5");
        // An online start reply blocks the fight.
        Fight(output, "{\"online\":true}");
        Assert.Equal(eCanStartBattle.oponent_online, RuntimeCenterData.currentBattleAdpater.canStartBattle);
        // The blocked fight sends no end.
        Assert.False(WasSent("battleEnd"));
    }

    [Fact]
    public void ClanBattleErrorsShowTheirNoticeAndStartNothing()
    {
        var output = Campaign();
        // errorCode 1 on the scout shows the empty-unit notice and keeps the campaign scene.
        PlayerRun.Run(output, "tap " + CampaignMap + "/scoutLandPopup/btn_Scout", "< camp_scout_battle {\"errorCode\":1}", "wait 0.5", "show");
        Assert.Contains(": " + new EmptyUnitEnemyLandClanWarNotify().getText(), output.ToString());
        Assert.Equal("CampaignScene", ScreenManager.currentSceneName);

        output = War();
        // fighting_end 1 and an empty enemy are enough to enter the war battle.
        PlayerRun.Run(output, "tap " + WarMap + "/scoutLandPopup/btn_Scout", "< war_scout_battle {\"i\":1,\"type\":12,\"back\":\"campaign\",\"environment\":{}," + Foe +
            ",\"land_data\":{\"land_id\":1,\"fighting_end\":1,\"enemy\":\"{}\"}}", "wait 0.5");
        // errorCode 4 answers the start.
        Fight(output, "{\"errorCode\":4}", "war_start_battle", 1);
        // A late empty start reply follows. The test expects the overtime notice in the show
        // output and the battle still in UserReview.
        PlayerRun.Run(output, "show", "< war_start_battle {}", "wait 1");
        Assert.Contains(": " + new OvertimeStartBattleNotificationAdapter("Unknown").getText(), output.ToString());
        Assert.Equal(BattleStep.UserReview, BattleTurnController.getIns().battleStep);

        // Land 1 is refused, a clan mate holding it; on land 2's battle, the next lock on land 1 leaves that battle open.
        output = Home();
        const string Lands = "Prefabs/CampaignMap/ClanWar/2";
        // Both attack lands come from Land, the second with land_id 2. atkland_1_attacking names
        // P2 on land 1, and the map gets roads to both lands.
        PlayerRun.Run(output, "vars {\"ts\":\"C1\",\"war_t\":1}", "room C1 {\"def_cam_id\":1,\"atk_cam_id\":2,\"atkland1\":" + Land + ",\"atkland2\":" + Land.Replace("\"land_id\":1", "\"land_id\":2") +
            ",\"atkland_1_attacking\":{\"n\":\"Ann\",\"u\":\"P2\"}}", "add " + Lands + "/0 ClanWarLandSlot", "add " + Lands + "/0/Foots/1", "add " + Lands + "/0/Foots/2", "add " + Lands + "/1 ClanWarLandSlot landType=MERCENARY_CAMP",
            "add " + Lands + "/2 ClanWarLandSlot landType=MERCENARY_CAMP", "add HomeScene/ClanWar ClanWarButton", "call HomeScene/ClanWar onClick", "wait 2.5");
        foreach (var land in new[] { "1", "2" })
        {
            // For each land: tap it, scout it, feed a scout reply and load the battle scene's
            // scripts.
            PlayerRun.Run(output, "call " + WarMap + "/" + land + "/LandUI(Clone) onClick", "tap " + WarMap + "/scoutLandPopup/btn_Scout", "< war_scout_battle {\"i\":" + land + ",\"type\":12,\"back\":\"campaign\",\"environment\":{}," + Foe +
                ",\"land_data\":{\"land_id\":" + land + ",\"fighting_end\":1,\"enemy\":\"{}\"}}", "wait 0.5");
            PlayerRun.Run(output, PlayerRun.BattleScene);
            // Only land 1's run taps Start, with no start reply fed, then waits.
            if (land == "1") PlayerRun.Run(output, "tap BattleScene/PreStart/button", "wait 4");
        }
        // A new lock on land 1, naming P3, arrives while land 2's battle is open.
        PlayerRun.Run(output, "room C1 {\"atkland_1_attacking\":{\"n\":\"Bob\",\"u\":\"P3\"}}", "wait 3");
        // The last scout request was for land 2.
        Assert.Equal(2, Sent("war_scout_battle").GetInt("land_id"));
        Assert.Equal("BattleScene", ScreenManager.currentSceneName);
    }
}
