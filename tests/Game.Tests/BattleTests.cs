/*
 * Runs raid battles from start to finish through PlayerRun and the fake GameServer, then checks
 * turn order, damage, spells, retreat and the end-of-battle dialog. Raid builds the master data,
 * the battle data and the battle scene, and lets a test change the BattleTurnController before
 * Start is tapped. It returns the output writer, and each test then reads the controller through
 * BattleTurnController.getIns(). RunUntil advances simulated time in 0.1 s steps until a condition
 * holds, and Sent returns the last message the client sent under a command. Damage Random Range is
 * 0 in the constants, so every asserted hit-point value is exact.
 */
using System;
using System.IO;
using System.Linq;
using Sfs2X;
using Sfs2X.Entities.Data;
using UnityEngine;
using Xunit;

public class BattleTests
{
    /// <summary>
    /// Battle constants spliced into the master data. Damage Random Range at 0 makes each hit
    /// deterministic, and Snow Attack Down of 0.25 is the cut SnowCutsMeleeDamage measures.
    /// </summary>
    const string Constants = "\"Tower Fire Turn\":1,\"Tower Fire Reduce Per Cross\":0,\"Battle Scout Cool Down Controller\":30,\"Infantry ATK Turn Time\":1.6,\"Damage Random Range\":0,\"Snow Attack Down\":0.25";
    /// <summary>
    /// Unit stats by id. 6401 and 6402 differ only in hp (500 against 50). 1102 has armor 50 and
    /// melee_atk 0, so in ArmorSoftensAPhysicHit only the left side deals damage.
    /// </summary>
    const string Units = "\"tower\":{\"6401\":{\"hp\":500,\"ranged_atk\":40,\"unit_size\":1},\"6402\":{\"hp\":50,\"ranged_atk\":40,\"unit_size\":1}},\"infantry\":{\"1101\":{\"hp\":100,\"melee_atk\":30,\"power\":10,\"unit_size\":1},\"1102\":{\"hp\":100,\"armor\":50,\"melee_atk\":0,\"power\":10,\"unit_size\":1}},\"cavalry\":{\"4101\":{\"hp\":100,\"melee_atk\":20,\"power\":10,\"unit_size\":1}}";

    /// <summary>
    /// A plain raid (type 1) opened as the world map's battleScout reply opens it, started with the
    /// Start button. The editor's part: the scene's scripts, MeleeSkill on the unit prefabs, and
    /// what designer fills in before the battle starts. A null reward leaves the key out of the data.
    /// </summary>
    static StringWriter Raid(string mine, string theirs, string environment = "\"Forest\",\"condition\":\"None\"", Action<BattleTurnController> designer = null, string extra = "", string reward = "{\"gold\":100}")
    {
        // The home scene starts from a master-data reply whose userlevel, spell and gem tables
        // feed the level, spell and reward checks.
        var output = PlayerRun.Home("< get_master_data {\"userlevel\":{\"2\":{\"total_exp\":100}},\"battleconstant\":{" + Constants + "}," + Units + ",\"spell\":{\"101\":{\"atk\":150},\"201\":{\"atk\":60},\"401\":{\"atk\":50}},\"gem\":{\"7\":{\"shape\":\"Round\",\"color\":\"Red\"}}}");
        // MeleeSkill is added to the loaded prefab assets of both colours of the 1100 and 4100
        // creeps, so units instantiated from them carry the component.
        foreach (var path in new[] { "1100/Blue1100", "1100/Red1100", "4100/Blue4100", "4100/Red4100" })
            Resources.Load<GameObject>("Prefabs/Creep/" + path).AddComponent<MeleeSkill>();
        // The tower prefab gets Tower_6400 the same way, for the o_buildings towers the tests add.
        Resources.Load<GameObject>("Prefabs/Buildings/Tower/64/1/Tower").AddComponent<Tower_6400>();
        // extra is spliced inside the JSON object, so it must begin with a comma, as Spells and
        // the o_buildings strings do. A null reward drops the key; an empty string would not.
        var data = SFSObject.NewFromJsonData("{\"i\":111,\"type\":1,\"m_unit\":" + mine + ",\"o_unit\":" + theirs + ",\"environment\":{\"place\":" + environment
            + "},\"start_cost\":0,\"start_cost_type\":\"food\",\"lv\":1,\"attack\":0" + (reward == null ? "" : ",\"reward\":" + reward) + extra + "}");
        // The adapter is resolved from the type 1 data and stored in RuntimeCenterData before the
        // scene is shown.
        RuntimeCenterData.currentBattleAdpater = BattleAdapterResolver.resolve(data);
        ScreenManager.ShowBatleScene();
        // A 0.01 s wait lets the scene appear, then the scene's HUD controllers are added by path.
        PlayerRun.Run(output, "wait 0.01", "add BattleScene/EnemyBattleInfo EnemyBattleInfoController", "add BattleScene/Tips TipsButton", "add BattleScene/CameraDevide CameraDevide", "add BattleScene/PreStart PreStartBattleHandler");
        // BattleTurnController is attached last, and designer receives the returned instance.
        var battle = (BattleTurnController)Engine.Attach("BattleScene/Battle", "BattleTurnController");
        // designer runs after the controller exists and before the one-second wait and the Start
        // tap. Spell bars and environments set here are therefore in place when the battle begins.
        designer?.Invoke(battle);
        PlayerRun.Run(output, "wait 1");
        // Start is tapped and answered with {online:false}, then 7 s pass. With a spell list the
        // step is still UseSpell afterwards; without one it is InGame.
        PlayerRun.Run(output, "tap BattleScene/PreStart/button", "< battleStart {\"online\":false}", "wait 7");
        return output;
    }

    /// <summary>
    /// Three spell ids with capacity 3. The spell test's three casts bring spellMana to 0.
    /// </summary>
    const string Spells = ",\"spell\":{\"spell_capacity\":3,\"spell_list\":[101,201,401]}";

    // The scene's spell bar: a button for each spell type, Lightning in slot 1.
    static void SpellBar(BattleTurnController battle)
    {
        // Instantiates the three spell prefabs under the spell controller, in this order. Their
        // object names end in (Clone), which is the path the tests tap.
        battle.spellController.spells = new[] { SpellType.Blessing, SpellType.Lightning, SpellType.Meteor }.Select(type =>
        {
            var go = UnityEngine.Object.Instantiate(Resources.Load<GameObject>("Prefabs/battle/Spell/" + type));
            go.transform.SetParent(battle.spellController.transform);
            // The Meteor prefab is read through MeteorSpell, the others through Spell. spellType
            // is set explicitly on each.
            var spell = type == SpellType.Meteor ? go.GetComponent<MeteorSpell>() : go.GetComponent<Spell>();
            spell.spellType = type;
            return spell;
        }).ToArray();
    }

    /// <summary>
    /// Last with a predicate throws when nothing with that key was received, so an assertion built
    /// on Sent fails instead of reading null.
    /// </summary>
    static ISFSObject Sent(string cmd) => GameServer.Received.Last(r => r.Key == cmd).Value;

    static void RunUntil(StringWriter output, Func<bool> done)
    {
        // done is checked before each 0.1 s wait. After 600 waits (60 s simulated) the loop stops
        // without failing, and the assertions that follow catch a condition that never came true.
        for (int i = 0; i < 600 && !done(); i++) PlayerRun.Run(output, "wait 0.1");
    }

    [Fact]
    public void TurnsFollowTheRoundOrderAndSkipArmiesWithNobody()
    {
        // The left side has one infantry (1101) and one cavalry (4101); the right side has two
        // 1101 infantry.
        var output = Raid("{\"1101\":1,\"4101\":1}", "{\"1101\":2}");
        var battle = BattleTurnController.getIns();
        Assert.Equal(BattleStep.InGame, battle.battleStep);

        var played = new System.Collections.Generic.List<string>();
        // Each distinct "turn:army" pair is recorded once, in the order it first appears. The loop
        // stops as soon as the fifth turn begins.
        RunUntil(output, () =>
        {
            string turn = battle.battleTurnCount + ":" + battle.currentTurn.armyType + (battle.currentTurn.isFuryTurn ? " fury" : "");
            if (!played.Contains(turn)) played.Add(turn);
            return battle.battleTurnCount > 4;
        });

        // Buildings, skirmishers, supporters and every fury turn (no heroes) are skipped.
        Assert.Equal(new[] { "1:Infantry", "2:Cavalry", "3:Infantry", "4:Cavalry", "5:Infantry" }, played.SkipWhile(t => !t.StartsWith("1:")).Take(5));
        Assert.Equal(3, battle.battleRoundCount);
    }

    [Fact]
    public void ATowerPlaysTheBuildingTurnFirst()
    {
        // o_buildings places tower 6401 (ranged_atk 40, hp 500) on the enemy side.
        var output = Raid("{\"1101\":1}", "{\"1101\":1}", extra: ",\"o_buildings\":[6401]");
        var battle = BattleTurnController.getIns();
        RunUntil(output, () => battle.battleTurnCount > 1);

        // 40 from the tower's volley in the building turn, then the infantry turn is played.
        Assert.Equal(ArmyType.Infantry, battle.currentTurn.armyType);
        // The single volley of 40 takes the left infantry from 100 to 60.
        Assert.Equal(60f, battle.leftUnits[0].getHP());
    }

    [Fact]
    public void ArmorSoftensAPhysicHit()
    {
        var output = Raid("{\"1101\":1}", "{\"1102\":1}");
        var battle = BattleTurnController.getIns();
        RunUntil(output, () => battle.battleTurnCount > 1);

        // 30 divided by 1 + 0.006 * 50.
        Assert.Equal(100f - 30f / 1.3f, battle.rightUnits[0].getHP(), 3);
        // 1102 has melee_atk 0, so the left unit keeps its full 100.
        Assert.Equal(100f, battle.leftUnits[0].getHP());
    }

    [Fact]
    public void SnowCutsMeleeDamage()
    {
        // The designer clears environmentController, then registers a Winter background and a Snow
        // particle condition. The data's Winter/Snow place can then be built from them.
        var output = Raid("{\"1101\":1}", "{\"1101\":1}", "\"Winter\",\"condition\":\"Snow\"", battle =>
        {
            var env = battle.environmentSpawnController;
            env.environmentController = null;
            env.envs.Add(new EnvironmentSpawnController.Env { place = BattlePlace.Winter, backgroundPath = "Prefabs/Env/Winter" });
            env.conditions.Add(new EnvironmentSpawnController.EnvCondition { condition = BattleCondition.Snow, particlePath = "Prefabs/Env/Snow" });
            // The Winter prefab gets WinterEnvironmentController, so the spawned environment is of
            // that type, as asserted below.
            Resources.Load<GameObject>("Prefabs/Env/Winter").AddComponent<WinterEnvironmentController>();
        });
        var battle = BattleTurnController.getIns();
        RunUntil(output, () => battle.battleTurnCount > 1);

        // 30 melee attack, 25% less under snow.
        Assert.IsType<WinterEnvironmentController>(battle.environmentController);
        // 30 × (1 − 0.25) = 22.5 per hit, so both units end at 100 − 22.5 = 77.5 after one
        // exchange.
        Assert.Equal(77.5f, battle.rightUnits[0].getHP());
        Assert.Equal(77.5f, battle.leftUnits[0].getHP());
    }

    [Fact]
    public void RetreatEndsTheBattleAsALossAtTheTurnSwitch()
    {
        // Data without a reward (and no gold storage): the end dialog still opens.
        var output = Raid("{\"1101\":1}", "{\"1101\":1}", reward: null);
        var battle = BattleTurnController.getIns();

        // The retreat button opens a confirm dialog. OK is pressed by passing clickOn a new object
        // named OkButton.
        PlayerRun.Run(output, "tap BattleScene/Battle/retreatController/button");
        battle.retreatConfirmDialog.GetComponent<TwoButtonDialog>().clickOn(new GameObject("OkButton"));
        // Confirming only sets willRetreat. isRetreat is awaited separately, because it becomes
        // true later in the battle.
        Assert.True(battle.willRetreat);
        RunUntil(output, () => battle.isRetreat);
        // Four more seconds pass so the end message and the dialog appear.
        PlayerRun.Run(output, "wait 4");

        // The retreat is sent as a loss, and no land win is stored.
        Assert.False(Sent("battleEnd").GetBool("is_win"));
        Assert.Equal(0, PreferenceManager.getLandIdWin());
        Assert.Contains(GameServer.Received, r => r.Key == "battle_retreat_change_vars");
        Assert.Equal(BattleStep.End, battle.battleStep);
        var dialog = UnityEngine.Object.FindObjectOfType<EndBattleDialog>();
        // With no reward key in the data, the dialog unlocks nothing and its reward area shows the
        // NoneLanguage text.
        Assert.Equal(BattleUnlockType.None, dialog.unlockType);
        Assert.Contains(dialog.contentReward.GetComponentsInChildren<UnityEngine.UI.Text>(), t => t.text == new NoneLanguage().getText());
    }

    [Fact]
    public void APlayerAsksForHelpFromTheBattle()
    {
        var output = Raid("{\"1101\":1}", "{\"1101\":1}");
        // The help controller is added and its dialog opened through call. Submitting sends the
        // player's tag P1 under u.
        PlayerRun.Run(output, "add BattleScene/AskForHelp SubmitAskForHelpController", "call BattleScene/AskForHelp openBattleAskForHelpDialog", "wait 0.5",
            "call OverlayCanvas/BattleAskForHelpDialog(Clone) submitAskForHelp");
        Assert.Equal("P1", Sent("submit_ask_for_help").GetUtfString("u"));
    }

    [Fact]
    public void WinSendsTheEndAndShowsTheRewardThenGoesBack()
    {
        // Two attacking infantry against one defender. The battle runs until an EndBattleDialog
        // exists.
        var output = Raid("{\"1101\":2}", "{\"1101\":1}");
        var battle = BattleTurnController.getIns();
        RunUntil(output, () => UnityEngine.Object.FindObjectOfType<EndBattleDialog>() != null);

        Assert.True(battle.isWin);
        Assert.True(Sent("battleEnd").GetBool("is_win"));
        // Neither attacking 1101 died, so the casualty count for that id is 0.
        Assert.Equal(0, battle.myCasualty.GetInt("1101"));
        var dialog = UnityEngine.Object.FindObjectOfType<EndBattleDialog>();
        // Two more seconds pass before the reward row's value is read.
        PlayerRun.Run(output, "wait 2");
        Assert.Equal("100", dialog.contentReward.GetComponentInChildren<ResultController>().text_Value.text);

        // Continue takes the player back to WorldMapScene within 2 s.
        dialog.continueClicked();
        PlayerRun.Run(output, "wait 2");
        Assert.Equal("WorldMapScene", ScreenManager.currentSceneName);
    }

    [Fact]
    public void GemsInTheRewardShowAsAChestThatOpensAfterTheDialog()
    {
        // gold 100 plus gold_pool 50 gives the 150 row, and gold_boost 20 shows as the +20 bonus.
        // The gems entry adds a second row reading 1.
        var output = Raid("{\"1101\":2}", "{\"1101\":1}", reward: "{\"gold\":100,\"gold_pool\":50,\"gold_boost\":20,\"gems\":{\"7\":2}}");
        RunUntil(output, () => UnityEngine.Object.FindObjectOfType<EndBattleDialog>() != null);
        var dialog = UnityEngine.Object.FindObjectOfType<EndBattleDialog>();
        PlayerRun.Run(output, "wait 2");

        var rows = dialog.contentReward.GetComponentsInChildren<ResultController>();
        Assert.Equal(new[] { "150", "1" }, rows.Select(r => r.text_Value.text));
        Assert.Equal("+20", rows[0].text_Bonus.text);
        // Because of the gems, the unlock type is UnlockChest. Continuing opens
        // OpenChestController with comebackScene 1.
        Assert.Equal(BattleUnlockType.UnlockChest, dialog.unlockType);

        dialog.continueClicked();
        PlayerRun.Run(output, "wait 0.1");
        Assert.Equal(1, UnityEngine.Object.FindObjectOfType<OpenChestController>().comebackScene);
    }

    [Fact]
    public void SpellsInTheSpellPhaseBlessOwnUnitsAndLightningCanWinBeforeTheFirstTurn()
    {
        // SpellBar fills the spell bar, Spells grants three spells, and o_buildings adds the 50-hp
        // tower 6402.
        var output = Raid("{\"1101\":1}", "{\"1101\":1}", designer: SpellBar, extra: Spells + ",\"o_buildings\":[6402]");
        var battle = BattleTurnController.getIns();
        // With spells available, the battle waits in UseSpell after the Start tap.
        Assert.Equal(BattleStep.UseSpell, battle.battleStep);

        // Blessing is armed by tapping its button, then the own infantry is clicked through
        // ClickOnUnitHandler, which raises it from 100 to 150 hp.
        PlayerRun.Run(output, "tap BattleScene/Battle/spellController/Blessing(Clone)/button");
        battle.leftUnits[0].GetComponent<ClickOnUnitHandler>().OnPointerClick(null);
        Assert.Equal(150f, battle.leftUnits[0].getHP());
        // A meteor on the weak tower lands after the lightning has won.
        PlayerRun.Run(output, "tap BattleScene/Battle/spellController/Meteor(Clone)/button");
        // The meteor targets the enemy tower, and the lightning targets the enemy infantry.
        battle.rightUnits.First(u => u.isTower()).GetComponent<ClickOnUnitHandler>().OnPointerClick(null);
        PlayerRun.Run(output, "tap BattleScene/Battle/spellController/Lightning(Clone)/button");
        battle.rightUnits.First(u => !u.isTower()).GetComponent<ClickOnUnitHandler>().OnPointerClick(null);
        PlayerRun.Run(output, "wait 1");

        // All three casts use up the capacity of 3, and each is recorded as a user action. The win
        // comes while battleTurnCount is still 0.
        Assert.Equal(0, battle.battleDataAdapter.spellMana);
        Assert.Equal(3, ((BattleUserAction)battle.battleDataAdapter.userActions).toSFSArray().Size());
        Assert.Equal(0, battle.battleTurnCount);
        Assert.True(battle.isWin);
        Assert.True(Sent("battleEnd").GetBool("is_win"));
        // The meteor landing after the win ends nothing again: one end message, one dialog.
        PlayerRun.Run(output, "wait 3");
        Assert.Single(GameServer.Received, r => r.Key == "battleEnd");
        Assert.Single(UnityEngine.Object.FindObjectsOfType<EndBattleDialog>());
    }

    [Fact]
    public void MeteorHitsAfterItsCastTimeAndX2StartsTheFightAtDoubleSpeed()
    {
        // There are no enemy buildings here, so rightUnits[0] is the enemy infantry.
        var output = Raid("{\"1101\":1}", "{\"1101\":1}", designer: SpellBar, extra: Spells);
        var battle = BattleTurnController.getIns();

        PlayerRun.Run(output, "tap BattleScene/Battle/spellController/Meteor(Clone)/button");
        battle.rightUnits[0].GetComponent<ClickOnUnitHandler>().OnPointerClick(null);
        // Two seconds after the cast the target is untouched. By 3.5 s it is at 40, a hit of 60.
        PlayerRun.Run(output, "wait 2");
        Assert.Equal(100f, battle.rightUnits[0].getHP());
        PlayerRun.Run(output, "wait 1.5");
        Assert.Equal(40f, battle.rightUnits[0].getHP());

        // setGameSpeed 2 takes the battle out of the spell step into InGame and sets
        // Time.timeScale to 2.
        PlayerRun.Run(output, "call BattleScene/Battle setGameSpeed 2", "wait 0.1");
        Assert.Equal(BattleStep.InGame, battle.battleStep);
        Assert.Equal(2f, Time.timeScale);
    }
}
