/*
 * Turns the server's battle data for a single-player arena fight into player unit and hero tables,
 * and controls starting and ending that fight. Start requests first pass checkSendStartBattle,
 * which blocks them locally using the status from the last server reply. sendStartBattle then
 * sends the land id, and OnExtension waits for the "battleStart" reply. handleStartBattle either
 * records why the fight cannot start or runs the stored start action. A win is reported with the
 * arena difficulty.
 */
using Sfs2X.Core;
using Sfs2X.Entities.Data;
using System.Collections.Generic;

public class ArenaSingleBattleAdapter : BaseBattleAdapter
{
    public ArenaSingleBattleAdapter(ISFSObject battleData) : base(battleData)
    {
    }

    public int difficult { get; private set; }

    public override void initCommonData()
    {
        base.initCommonData();
        // If the key is absent, the miss is logged and difficult keeps the int default of 0, which
        // sendEndBattle still sends.
        if (battleData.ContainsKey("difficult"))
        {
            difficult = battleData.GetInt("difficult");
        }
        else
        {
            logMissingData("this.difficult");
        }
    }

    public override void initPlayerUnitData()
    {
        // The per-class groups fall back to empty objects. The flattening loop below walks every
        // group under "unit", including any beyond these four. For example, {infantry:{"a":5},
        // cavalry:{"b":3}} yields playerUnits {"a":5,"b":3}.
        ISFSObject unitData = battleData.GetSFSObject("unit");
        playerInfantry    = unitData.ContainsKey("infantry")  ? unitData.GetSFSObject("infantry") : SFSObject.NewInstance();
        playerSupporter   = unitData.ContainsKey("supporter") ? unitData.GetSFSObject("supporter") : SFSObject.NewInstance();
        playerSkirmisher  = unitData.ContainsKey("skirmisher") ? unitData.GetSFSObject("skirmisher") : SFSObject.NewInstance();
        playerCavalry     = unitData.ContainsKey("cavalry")   ? unitData.GetSFSObject("cavalry") : SFSObject.NewInstance();
        playerUnits = SFSObject.NewInstance();
        string[] keys = unitData.GetKeys();
        string[] keys1;
        string key = string.Empty;
        string key1 = string.Empty;
        int value = 0;
        ISFSObject so = null;
        for (int i = 0; i < keys.Length; i++)
        {
            key = keys[i];
            so = unitData.GetSFSObject(key);
            keys1 = so.GetKeys();
            for (int j = 0; j < keys1.Length; j++)
            {
                key1 = keys1[j];
                value = so.GetInt(key1);
                playerUnits.PutInt(key1, value);
            }

        }
    }

    public override void initPlayerHeroData()
    {
        ISFSObject heroData = battleData.GetSFSObject("hero");
        playerInfantryHeroes = heroData.ContainsKey("infantry") ? heroData.GetSFSObject("infantry") : SFSObject.NewInstance();
        playerSupporterHeroes = heroData.ContainsKey("supporter") ? heroData.GetSFSObject("supporter") : SFSObject.NewInstance();
        playerSkirmisherHeroes = heroData.ContainsKey("skirmisher") ? heroData.GetSFSObject("skirmisher") : SFSObject.NewInstance();
        playerCavalryHeroes = heroData.ContainsKey("cavalry") ? heroData.GetSFSObject("cavalry") : SFSObject.NewInstance();
        playerHeroes = SFSObject.NewInstance();
        string[] keys = heroData.GetKeys();
        string[] keys1;
        string key = string.Empty;
        string key1 = string.Empty;
        ISFSObject so = null;
        ISFSArray sfsArr = null;
        int[] intArr = null;
        for (int i = 0; i < keys.Length; i++)
        {
            key = keys[i];
            so = heroData.GetSFSObject(key);
            keys1 = so.GetKeys();
            for (int j = 0; j < keys1.Length; j++)
            {
                key1 = keys1[j];
                // Each hero entry is copied into a fixed four-slot array. A server array [7,2]
                // becomes {7,2,0,0}, and an array longer than four throws
                // IndexOutOfRangeException.
                sfsArr = so.GetSFSArray(key1);
                intArr = new int[4];
                for (int k = 0; k < sfsArr.Count; k++)
                {
                    intArr[k] = sfsArr.GetInt(k);
                }
                playerHeroes.PutIntArray(key1, intArr);
            }
        }
    }

    public override void onPlayerBack()
    {
    }

    public override void onPlayerRetreat()
    {
    }

    /// <summary>
    /// Uses the status cached by handleStartBattle from an earlier reply, so a known block shows
    /// its notice without a server call. The start button is re-enabled so the player is not left
    /// with a disabled control. The time check comes before the turn check.
    /// </summary>
    public override bool checkSendStartBattle()
    {
        if (canStartBattle == eCanStartBattle.out_of_time)
        {
            new OutOfTimeSingleArenaNotificationAdapter().show();
            PreStartBattleHandler.getIns().interactableButtonStart(true);
            return false;
        }
        else if (canStartBattle == eCanStartBattle.out_of_turn)
        {
            new OutOfTurnSingleArenaNotificationAdapter().show();
            PreStartBattleHandler.getIns().interactableButtonStart(true);
            return false;
        }

        return true;
    }

    public override void sendStartBattle(StartBattleAction startBattleAction)
    {
        // The listener is added before sending so the reply cannot arrive unheard. The action is
        // kept until handleStartBattle decides whether to run it.
        SmartFoxConnection.getConnection().AddEventListener(SFSEvent.EXTENSION_RESPONSE, OnExtension);

        this.startBattleAction = startBattleAction;

        ISFSObject sendData = SFSObject.NewInstance();
        sendData.PutInt(GameDefine.Land.L_ID_INT, landId);

        SmartFoxConnection.send("battleStart", sendData, null);
    }

    private void OnExtension(BaseEvent e)
    {
        string cmd = (string)e.Params["cmd"];
        ISFSObject param = (ISFSObject)e.Params["params"];

        // An empty object stands in for missing params, so handleStartBattle always receives an
        // object to read.
        if (param == null)
        {
            param = SFSObject.NewInstance();
        }

        // Only the "battleStart" reply is handled and removes this listener. Any other extension
        // command is ignored and the listener stays registered.
        if (cmd.Equals("battleStart"))
        {
            handleStartBattle(param);

            SmartFoxConnection.getConnection().RemoveEventListener(SFSEvent.EXTENSION_RESPONSE, OnExtension);
        }
    }

    private void handleStartBattle(ISFSObject o)
    {
        bool has_time = o.GetBool("has_time");
        bool has_turn = o.GetBool("has_turn");
        // When time and turns are both false, the time branch wins. Every branch clears
        // startBattleAction, so a stored action runs at most once per request.
        if (!has_time)
        {
            new OutOfTimeSingleArenaNotificationAdapter().show();
            PreStartBattleHandler.getIns().interactableButtonStart(true);
            // Stored so that a later checkSendStartBattle refuses locally.
            canStartBattle = eCanStartBattle.out_of_time;
            startBattleAction = null;
        }
        else if (!has_turn)
        {
            new OutOfTurnSingleArenaNotificationAdapter().show();
            PreStartBattleHandler.getIns().interactableButtonStart(true);
            startBattleAction = null;
            canStartBattle = eCanStartBattle.out_of_turn;
        }
        else
        {
            if (startBattleAction != null)
            {
                startBattleAction.doAction();
            }
            startBattleAction = null; 
        }
    }

    public override void sendEndBattle(List<UnitV2> leftUnit, List<UnitV2> rightUnit, UnitSide winSide)
    {
        // Only a player win is reported, and a loss sends nothing from here.
        if (winSide == playerSide)
        {
            SingleArenaController.instance.sendEndBattle(
                landId,
                battleType,
                difficult);
        }
    }

    public override void continueBattle(ContinueBattleAction continueBattle)
    {
        SingleArenaController.instance.battleScoutSingleArena(continueBattle);
    }
}
