/*
 * Runs a world-map land battle against the server. The constructor subscribes to extension
 * responses, and also to user-variable updates when an enemy tag is set. checkSendStartBattle
 * gates the start on the connection, the resource cost and the opponent-online flag.
 * sendStartBattle stores the pending start action and sends "battleStart", and OnExtension runs
 * that action only when the reply reports the enemy offline. Each ending path (back, retreat, end)
 * detaches listeners, refreshes the world-map land and reports through GlobalService.
 * OnUserVariableUpdate aborts the pending battle if the player's own "e_tag" variable is cleared.
 */
using Sfs2X.Core;
using Sfs2X.Entities;
using Sfs2X.Entities.Data;
using UnityEngine;

public class NormalBattleAdapter : MyBattleAdapter
{
    public NormalBattleAdapter(ISFSObject battleData)
        : base(battleData)
    {
        // Stays attached for the whole battle; it is removed in onPlayerBack, onPlayerRetreat, a
        // losing sendEndBattle, after a "battleEnd" reply, and by the e_tag abort.
        SmartFoxConnection.AddEventListener(SFSEvent.EXTENSION_RESPONSE, OnExtension);

        if (!string.IsNullOrEmpty(enemyPlayerTag))
        {
            // Only battles against a named enemy listen here, since OnUserVariableUpdate reacts to
            // the player's own e_tag being cleared.
            SmartFoxConnection.AddEventListener(SFSEvent.USER_VARIABLES_UPDATE, OnUserVariableUpdate);
        }
    }

    public override void onPlayerBack()
    {
        updateLandState();
        // Both listeners are removed whether or not the constructor added the variable listener.
        SmartFoxConnection.RemoveEventListener(SFSEvent.EXTENSION_RESPONSE, OnExtension);
        SmartFoxConnection.RemoveEventListener(SFSEvent.USER_VARIABLES_UPDATE, OnUserVariableUpdate);
        SmartFoxConnection.send("battle_back_change_vars", SFSObject.NewInstance());
    }

    public override void addSpellAction(int spellId, Vector3 pos)
    {
        userActions.addAction(spellId, pos);
    }

    public override bool checkSendStartBattle()
    {
        if (!SmartFoxConnection.isConnected)
            return false;

        // Example: with a cost of 30 and 20 available, the spend dialog is shown for the missing
        // 10 of food or ticket. Any other cost type blocks the start with no dialog.
        int playerCost = getPlayerBattleCost();
        if (battleCostValue > playerCost)
        {
            if (ResourceType.food.ToString().Equals(battleCostType))
            {
                StartBattleSpendDiamondDialogAdapter startDialog = new StartBattleSpendDiamondDialogAdapter(battleCostValue - playerCost, ResourceType.food);
                SpendDiamondDialog.static_Show(startDialog, OverlayCanvasController.getIns().transform);
                return false;
            }
            else if (ResourceType.ticket.ToString().Equals(battleCostType))
            {
                StartBattleSpendDiamondDialogAdapter startDialog = new StartBattleSpendDiamondDialogAdapter(battleCostValue - playerCost, ResourceType.ticket);
                SpendDiamondDialog.static_Show(startDialog, OverlayCanvasController.getIns().transform);
                return false;
            }
            return false;
        }
        else if (canStartBattle ==  eCanStartBattle.oponent_online)
        {
            EnemyIsOnlineNotifycationAdapter clg = new EnemyIsOnlineNotifycationAdapter();
            clg.show();
            PreStartBattleHandler.getIns().interactableButtonStart(true);
            return false;
        }
        return true;
    }

    public override void sendStartBattle(StartBattleAction startBattleAction)
    {
        // Kept so OnExtension can run it when the "battleStart" reply arrives. The request itself
        // carries only the land id and the battle type.
        this.startBattleAction = startBattleAction;

        SFSObject sfsObj = SFSObject.NewInstance();
        sfsObj.PutInt(GameDefine.Land.L_ID_INT, landId);
        sfsObj.PutInt("type", (int)battleType);
        SmartFoxConnection.send("battleStart", sfsObj);
    }

    public override void onPlayerRetreat()
    {
        SmartFoxConnection.RemoveEventListener(SFSEvent.EXTENSION_RESPONSE, OnExtension);
        updateLandState();
        // A retreat is reported as a loss (false) for this land and battle type, and the enemy
        // lock is then released when there is an enemy tag.
        GlobalService.battleEnd(landId, (int)battleType, false);
        SmartFoxConnection.send("battle_retreat_change_vars", SFSObject.NewInstance());

        if (!string.IsNullOrEmpty(enemyPlayerTag))
        {
            GlobalService.unlockEnemyOnline(enemyPlayerTag);
        }
    }

    public override void clientEndBattle(System.Collections.Generic.List<UnitV2> leftUnit, System.Collections.Generic.List<UnitV2> rightUnit, UnitSide winSide)
    {
        // Remembers the land id of a non-tutorial win; a loss or a tutorial battle stores 0
        // instead.
        if (winSide == playerSide && !isTutorialBattle)
        {
            PreferenceManager.saveLandIdWin(landId);
        }
        else
        {
            PreferenceManager.saveLandIdWin(0);
        }
    }

    public override void saveReplay(UnitSide winSide)
    {
        // A replay is saved only when the random adapter is a NormalRandomAdapter, the player
        // attacks from the left against a named enemy, and the battle is not ExpeditionPortal.
        if (randomAdapter is NormalRandomAdapter &&
            playerSide == UnitSide.Left &&
            !string.IsNullOrEmpty(enemyPlayerTag) &&
            battleType != BattleType.ExpeditionPortal)
        {
            // Rebuilds battleData from its JSON so that the keys added below go into a separate
            // object.
            string json = battleData.ToJson();
            ISFSObject o = SFSObject.NewFromJsonData(json);
            // The random state and the recorded user actions are stored with the battle data for
            // the replay. The casts assume these concrete adapter types.
            o.PutSFSObject("random_data", (randomAdapter as NormalRandomAdapter).toSFSObject());
            o.PutSFSArray("user_action_data", (userActions as BattleUserAction).toSFSArray());
            if (leftRunes != null)
            {
                o.PutSFSObject("m_runes", leftRunes);
            }
            if (rightRunes != null)
            {
                o.PutSFSObject("o_runes", rightRunes);
            }
            o.PutUtfString("name", SmartFoxConnection.nickname);
            // "e_tag" holds the local player's own tag here, while the enemy tag goes to the save
            // call as its own argument.
            o.PutUtfString("e_tag", SmartFoxConnection.playerTag);
            bool isWin = (playerSide == winSide);
            o.PutBool("result", isWin);
            o.PutBool("player_side", playerSide == UnitSide.Left ? true : false);

            // The reward string comes from this side's casualties and the win flag.
            string reward = new ReplayDefenseRewardJob(myCasualty, isWin).reward;

            ReplayService.saveReplayBattle(ReplayFunction.WORLDMAP, o.ToJson(), reward, enemyPlayerTag, isWin);
        }
    }
    public override void sendEndBattle(System.Collections.Generic.List<UnitV2> leftUnit, System.Collections.Generic.List<UnitV2> rightUnit, UnitSide winSide)
    {
        // After a non-tutorial win the listeners stay attached, so the later "battleEnd" reply can
        // reach handleEndBattle. Any other outcome detaches both listeners and refreshes the land
        // at once.
        if (winSide == playerSide && !isTutorialBattle)
        {
        }
        else
        {
            SmartFoxConnection.RemoveEventListener(SFSEvent.EXTENSION_RESPONSE, OnExtension);
            SmartFoxConnection.RemoveEventListener(SFSEvent.USER_VARIABLES_UPDATE, OnUserVariableUpdate);
            updateLandState();
        }

        // Tutorial battles skip the server report and the variable reset.
        if (!isTutorialBattle)
        {
            GlobalService.battleEnd(landId, (int)battleType, winSide == playerSide ? true : false);
            SmartFoxConnection.send("battle_end_change_vars", SFSObject.NewInstance());
        }

        if (!string.IsNullOrEmpty(enemyPlayerTag))
        {
            GlobalService.unlockEnemyOnline(enemyPlayerTag);
        }
    }

    /// <summary>
    /// "battleStart" either rejects the start because the enemy is online or runs the pending start
    /// action. "battleEnd" stores the returned land data. Other commands are ignored.
    /// </summary>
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
            // There is no pending action, for example because it was already consumed or cleared
            // by the e_tag abort, so the start button is only re-enabled.
            if (startBattleAction == null)
            {
                PreStartBattleHandler.getIns().interactableButtonStart(true);
                return;
            }

            bool enemyOnline = param.GetBool("online");
            if (enemyOnline)
            {
                EnemyIsOnlineNotifycationAdapter clg = new EnemyIsOnlineNotifycationAdapter();
                clg.show();
                PreStartBattleHandler.getIns().interactableButtonStart(true);
                // Setting this flag makes checkSendStartBattle refuse every further start for this
                // adapter.
                canStartBattle = eCanStartBattle.oponent_online;
                startBattleAction = null;
            }
            else
            {
                if (param.ContainsKey(GameDefine.Rune.R_SFS_OBJECT))
                {
                    RuntimeCenterData.myruneData = param.GetSFSObject(GameDefine.Rune.R_SFS_OBJECT);
                }
                // Once the battle starts, the e_tag abort no longer applies, so the variable
                // listener is dropped before the action runs.
                SmartFoxConnection.RemoveEventListener(SFSEvent.USER_VARIABLES_UPDATE, OnUserVariableUpdate);
                startBattleAction.doAction();
                // Cleared so that a repeated reply cannot start the battle a second time.
                startBattleAction = null;

                if (ResourceType.food.ToString().Equals(battleCostType))
                {
                    new StartBattleFoodTracking().tracking();
                }
            }
        }
        else if (cmd.Equals("battleEnd"))
        {
            handleEndBattle(param);
            // Detached after handling so only one "battleEnd" result is applied.
            SmartFoxConnection.RemoveEventListener(SFSEvent.EXTENSION_RESPONSE, OnExtension);
        }
    }

    /// <summary>
    /// Stores the server's land object under the land id. For BlackFortress the entry is kept only
    /// when the fortress config has "unlock_land_type"; otherwise the land is removed. The land is
    /// then refreshed and reloaded on the world map.
    /// </summary>
    protected void handleEndBattle(ISFSObject o)
    {
        string landId_str = landId.ToString();
        if (battleType == BattleType.BlackFortress)
        {
            // Expects BLACKFORTRESS to have an entry for this land id.
            ISFSObject blackfortressData = RuntimeCenterData.BLACKFORTRESS.GetSFSObject(landId_str);
            if (blackfortressData.ContainsKey("unlock_land_type"))
            {
                RuntimeCenterData.lands.PutSFSObject(landId_str, o);
            }
            else
            {
                RuntimeCenterData.lands.RemoveElement(landId_str);
            }
        }
        else
        {
            RuntimeCenterData.lands.PutSFSObject(landId_str, o);
        }
        updateLandState();

        if (WorldMapSceneController.instance != null)
        {
            WorldMapSceneController.instance.reloadLand(landId);
        }
    }

    /// <summary>
    /// Does nothing when no WorldMapSceneController instance exists.
    /// </summary>
    protected void updateLandState()
    {
        if (WorldMapSceneController.instance != null)
        {
            WorldMapSceneController.instance.clientEndBattle(landId, reward);
        }
    }

    /// <summary>
    /// Aborts when the local user's "e_tag" becomes null: it drops both listeners, clears the
    /// pending start, refreshes the land, shows the attacked notice and closes the battle scene via
    /// closeBattleSceneAfter(2).
    /// </summary>
    private void OnUserVariableUpdate(BaseEvent e)
    {
        User u = e.Params["user"] as User;
        System.Collections.Generic.List<string> lstChangedVar = e.Params["changedVars"] as System.Collections.Generic.List<string>;

        string var = null;
        for (int i = 0; i < lstChangedVar.Count; i++)
        {
            var = lstChangedVar[i].ToString();
            // The ReferenceEquals check detects a removed variable. Changes to other variables or
            // other users are ignored.
            if ("e_tag".Equals(var) && u.IsItMe && object.ReferenceEquals(u.GetVariable(var), null))
            {
                SmartFoxConnection.RemoveEventListener(SFSEvent.EXTENSION_RESPONSE, OnExtension);
                SmartFoxConnection.RemoveEventListener(SFSEvent.USER_VARIABLES_UPDATE, OnUserVariableUpdate);
                startBattleAction = null;
                updateLandState();

                EnemyIsAttackedNotificationAdapter clg = new EnemyIsAttackedNotificationAdapter();
                clg.show();
                BattleTurnController.getIns().closeBattleSceneAfter(2);
            }
        }
    }
}
