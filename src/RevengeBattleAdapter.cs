/*
 * Runs a revenge attack against a player taken from a world-map replay. The start request goes
 * through ReplaySystemController.attackRevenge, and OnExtension waits for the "atk_revenge" reply
 * to either flag the opponent as online or run the stored start action. "end_revenge" only
 * detaches the listener. Retreat and end both report through GlobalService.battleEnd4Revenge with
 * the replay's originalData, then release any enemy lock.
 */
using Sfs2X.Core;
using Sfs2X.Entities;
using Sfs2X.Entities.Data;
using UnityEngine;

public class RevengeBattleAdapter : MyBattleAdapter
{
    /// <summary>
    /// Tag of the player being attacked in revenge, passed to attackRevenge and battleEnd4Revenge.
    /// It is separate from enemyPlayerTag, which drives unlocking and replay saving.
    /// </summary>
    private string enemyTag = null;
    /// <summary>
    /// Its originalData goes into every battleEnd4Revenge report, so it must be non-null by retreat
    /// or end.
    /// </summary>
    private WorldMapReplayData replayData;

    public RevengeBattleAdapter(ISFSObject data, string enemyTag, WorldMapReplayData replayData)
        : base(data)
    {
        this.replayData = replayData;
        this.enemyTag = enemyTag;

        SmartFoxConnection.AddEventListener(SFSEvent.EXTENSION_RESPONSE, OnExtension);
    }

    public override void onPlayerBack()
    {
        SmartFoxConnection.RemoveEventListener(SFSEvent.EXTENSION_RESPONSE, OnExtension);
    }

    public override void addSpellAction(int spellId, Vector3 pos)
    {
        userActions.addAction(spellId, pos);
    }

    public override bool checkSendStartBattle()
    {
        if (!SmartFoxConnection.isConnected)
            return false;

        int playerCost = getPlayerBattleCost();
        // Only a food shortfall offers the diamond dialog; any other cost type blocks without one.
        if (battleCostValue > playerCost)
        {
            if (ResourceType.food.ToString().Equals(battleCostType))
            {
                StartBattleSpendDiamondDialogAdapter startDialog = new StartBattleSpendDiamondDialogAdapter(battleCostValue - playerCost, ResourceType.food);
                SpendDiamondDialog.static_Show(startDialog, OverlayCanvasController.getIns().transform);
                return false;
            }
            return false;
        }
        else if (canStartBattle == eCanStartBattle.oponent_online)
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
        this.startBattleAction = startBattleAction;
        // The request goes through the replay controller rather than a "battleStart" command, and
        // its reply arrives as "atk_revenge".
        ReplaySystemController.instance.attackRevenge(enemyTag);
    }

    public override void onPlayerRetreat()
    {
        SmartFoxConnection.RemoveEventListener(SFSEvent.EXTENSION_RESPONSE, OnExtension);
        GlobalService.battleEnd4Revenge((int)battleType, enemyTag, false, replayData.originalData);

        if (!string.IsNullOrEmpty(enemyPlayerTag))
        {
            GlobalService.unlockEnemyOnline(enemyPlayerTag);
        }
    }

    /// <summary>
    /// Builds the same replay object as a normal battle, but sends an empty JSON object as the
    /// reward and has no ExpeditionPortal exclusion.
    /// </summary>
    public override void saveReplay(UnitSide winSide)
    {
        if (randomAdapter is NormalRandomAdapter &&
            playerSide == UnitSide.Left &&
            !string.IsNullOrEmpty(enemyPlayerTag))
        {
            string json = battleData.ToJson();
            ISFSObject o = SFSObject.NewFromJsonData(json);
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
            o.PutUtfString("e_tag", SmartFoxConnection.playerTag);
            bool isWin = (playerSide == winSide);
            o.PutBool("result", isWin);
            o.PutBool("player_side", playerSide == UnitSide.Left ? true : false);
            ReplayService.saveReplayBattle(ReplayFunction.WORLDMAP, o.ToJson(), SFSObject.NewInstance().ToJson(), enemyPlayerTag, isWin);
        }
    }
    public override void sendEndBattle(System.Collections.Generic.List<UnitV2> leftUnit, System.Collections.Generic.List<UnitV2> rightUnit, UnitSide winSide)
    {
        // After a non-tutorial win the listener stays so "end_revenge" can detach it; otherwise it
        // is removed at once. The result is reported in both cases.
        if (winSide == playerSide && !isTutorialBattle)
        {
        }
        else
        {
            SmartFoxConnection.RemoveEventListener(SFSEvent.EXTENSION_RESPONSE, OnExtension);
        }

        GlobalService.battleEnd4Revenge((int)battleType, enemyTag, winSide == playerSide ? true : false, replayData.originalData);

        if (!string.IsNullOrEmpty(enemyPlayerTag))
        {
            GlobalService.unlockEnemyOnline(enemyPlayerTag);
        }
    }

    private void OnExtension(BaseEvent e)
    {
        string cmd = (string)e.Params["cmd"];
        ISFSObject param = (ISFSObject)e.Params["params"];
        if (param == null)
        {
            param = SFSObject.NewInstance();
        }
        if (cmd.Equals("atk_revenge"))
        {
            bool enemyOnline = param.GetBool("online");
            if (enemyOnline)
            {
                EnemyIsOnlineNotifycationAdapter clg = new EnemyIsOnlineNotifycationAdapter();
                clg.show();
                PreStartBattleHandler.getIns().interactableButtonStart(true);
                // Flags the opponent as online so that checkSendStartBattle refuses later starts.
                canStartBattle = eCanStartBattle.oponent_online;
                startBattleAction = null;
            }
            else
            {
                if (param.ContainsKey(GameDefine.Rune.R_SFS_OBJECT))
                {
                    RuntimeCenterData.myruneData = param.GetSFSObject(GameDefine.Rune.R_SFS_OBJECT);
                }
                // A missing pending action is tolerated here, and the state is still cleared and
                // tracked afterwards.
                if (startBattleAction != null)
                {
                    startBattleAction.doAction();
                }
                startBattleAction = null;
                // Tracking fires on every accepted start, whatever the cost type.
                new StartBattleFoodTracking().tracking();
            }
        }
        else if (cmd.Equals("end_revenge"))
        {
            SmartFoxConnection.RemoveEventListener(SFSEvent.EXTENSION_RESPONSE, OnExtension);
        }
    }
}
