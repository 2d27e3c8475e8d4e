/*
 * Runs a training-ground puzzle battle. initCommonData reads "stage_id" and "puzzle_id" from
 * battleData, and initPlayerUnitData builds the army from that puzzle's "unlock_units" in
 * TRAINING_PUZZLE. Start and end use the same "battleStart" and "battleEnd" commands as land
 * battles, with no opponent-online check. End reports to GlobalService carry the stage and
 * training ids, and no replay is saved.
 */
using Sfs2X.Core;
using Sfs2X.Entities;
using Sfs2X.Entities.Data;
using UnityEngine;
public class TrainingGroundBattleAdapter : BaseBattleAdapter
{
    /// <summary>
    /// Both ids are set only in initCommonData and stay 0 after a missing key is logged.
    /// </summary>
    public int stageId { get; private set; }
    public int trainingId { get; private set; }
    public TrainingGroundBattleAdapter(ISFSObject battleData)
        : base(battleData)
    {
        SmartFoxConnection.AddEventListener(SFSEvent.EXTENSION_RESPONSE, OnExtension);
    }

    public override void initCommonData()
    {
        base.initCommonData();

        if (battleData.ContainsKey("stage_id"))
        {
            this.stageId = battleData.GetInt("stage_id");
        }
        else
        {
            logMissingData("this.stageID");
        }

        if (battleData.ContainsKey("puzzle_id"))
        {
            trainingId = battleData.GetInt("puzzle_id");

            // Tips come from the puzzle config only when both the puzzle entry and its "tips_id"
            // exist; otherwise tips_id keeps its earlier value.
            if (RuntimeCenterData.TRAINING_PUZZLE.ContainsKey(trainingId.ToString()))
            {
                ISFSObject puzzlesData = RuntimeCenterData.TRAINING_PUZZLE.GetSFSObject(trainingId.ToString());

                if (puzzlesData.ContainsKey("tips_id"))
                {
                    this.tips_id = puzzlesData.GetIntArray("tips_id");
                }
            }
        }
        else
        {
            logMissingData("this.trainingID");
        }
    }

    /// <summary>
    /// Needs trainingId from initCommonData and a TRAINING_PUZZLE entry for it. "unlock_units" maps
    /// unit ids to counts, for example {"101":3} gives playerUnits["101"]=3 plus that unit's
    /// army-type bucket.
    /// </summary>
    public override void initPlayerUnitData()
    {
        ISFSObject puzzlesData = RuntimeCenterData.TRAINING_PUZZLE.GetSFSObject(trainingId.ToString());
        ISFSObject myUnitData = puzzlesData.GetSFSObject("unlock_units");

        playerInfantry = SFSObject.NewInstance();
        playerSupporter = SFSObject.NewInstance();
        playerSkirmisher = SFSObject.NewInstance();
        playerCavalry = SFSObject.NewInstance();
        playerUnits = SFSObject.NewInstance();

        string[] unitDKeys = myUnitData.GetKeys();

        string key = string.Empty;
        int unitId = 0;
        ArmyType armyType = ArmyType.None;
        int quantity = 0;
        for (int i = 0; i < unitDKeys.Length; i++)
        {
            key = unitDKeys[i];
            unitId = int.Parse(key);
            armyType = UnitManager.armyTypeOf(unitId);
            quantity = myUnitData.GetInt(unitId.ToString());
            //填充类型
            playerUnits.PutInt(unitId.ToString(), quantity);
            if (armyType == ArmyType.Infantry)
            {
                playerInfantry.PutInt(unitId.ToString(), quantity);
            }
            else if (armyType == ArmyType.Supporter)
            {
                playerSupporter.PutInt(unitId.ToString(), quantity);
            }
            else if (armyType == ArmyType.Skirmisher)
            {
                playerSkirmisher.PutInt(unitId.ToString(), quantity);
            }
            else if (armyType == ArmyType.Cavalry)
            {
                playerCavalry.PutInt(unitId.ToString(), quantity);
            }
            else
            {
            }
        }
    }

    public override void onPlayerBack()
    {
        SmartFoxConnection.RemoveEventListener(SFSEvent.EXTENSION_RESPONSE, OnExtension);
        updateLandState();
    }

    public override void onPlayerRetreat()
    {
        SmartFoxConnection.RemoveEventListener(SFSEvent.EXTENSION_RESPONSE, OnExtension);
        updateLandState();

        // A retreat is reported as a loss together with the stage and training ids.
        GlobalService.battleEnd(landId, (int)battleType, stageId, trainingId, false);
    }

    public override void sendStartBattle(StartBattleAction startBattleAction)
    {
        this.startBattleAction = startBattleAction;

        SFSObject sfsObj = SFSObject.NewInstance();
        sfsObj.PutInt(GameDefine.Land.L_ID_INT, landId);
        sfsObj.PutInt("type", (int)battleType);
        SmartFoxConnection.send("battleStart", sfsObj);
    }

    public override void saveReplay(UnitSide winSide)
    {

    }

    public override void clientEndBattle(System.Collections.Generic.List<UnitV2> leftUnit, System.Collections.Generic.List<UnitV2> rightUnit, UnitSide winSide)
    {
        if (winSide == playerSide && !isTutorialBattle)
        {
            PreferenceManager.saveLandIdWin(landId);
        }
        else
        {
            PreferenceManager.saveLandIdWin(0);
        }
    }

    public override void sendEndBattle(System.Collections.Generic.List<UnitV2> leftUnit, System.Collections.Generic.List<UnitV2> rightUnit, UnitSide winSide)
    {
        // On a win the listener stays so the "battleEnd" reply can store the land data. On a loss
        // it is detached and the land refreshed at once. This check ignores isTutorialBattle,
        // unlike clientEndBattle.
        if (winSide == playerSide)
        {
        }
        else
        {
            SmartFoxConnection.RemoveEventListener(SFSEvent.EXTENSION_RESPONSE, OnExtension);
            updateLandState();
        }

        GlobalService.battleEnd(landId, (int)battleType, stageId, trainingId, winSide == playerSide ? true : false);
    }

    private void OnExtension(BaseEvent e)
    {
        string cmd = (string)e.Params["cmd"];
        ISFSObject param = (ISFSObject)e.Params["params"];
        if (param == null)
        {
            param = SFSObject.NewInstance();
        }
        if (cmd.Equals("battleStart"))
        {
            // There is no pending action, so the start button is only re-enabled.
            if (startBattleAction == null)
            {
                PreStartBattleHandler.getIns().interactableButtonStart(true);
                return;
            }
            startBattleAction.doAction();
            startBattleAction = null;
        }
        else if (cmd.Equals("battleEnd"))
        {
            SmartFoxConnection.RemoveEventListener(SFSEvent.EXTENSION_RESPONSE, OnExtension);
            // The server's land object replaces the local entry before the world map is refreshed
            // and the land reloaded.
            RuntimeCenterData.lands.PutSFSObject(landId.ToString(), param);
            updateLandState();

            if (WorldMapSceneController.instance != null)
            {
                WorldMapSceneController.instance.reloadLand(landId);
            }
        }
    }

    /// <summary>
    /// Passes landId and reward to the world-map controller only when an instance exists.
    /// </summary>
    protected void updateLandState()
    {
        if (WorldMapSceneController.instance != null)
        {
            WorldMapSceneController.instance.clientEndBattle(landId, reward);
        }
    }
}
