using System.Collections.Generic;
using Sfs2X.Core;
using Sfs2X.Entities.Data;

/// <summary>
/// The solo arena: finds the next opponent (a new match or the continue after a win), reports
/// won fights, and keeps the leaderboard reply (top players, own points and turns, event time).
/// </summary>
public class SingleArenaController
{
    private static SingleArenaController _instance;

    public static SingleArenaController instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new SingleArenaController();
            }
            return _instance;
        }
    }

    private ContinueBattleAction continueBattleAction;
    private bool isScouting;

    public bool isInit { get; private set; }

    /// <summary>
    /// True while the event runs; remainTimeInSecond then counts to its end, otherwise to its start.
    /// </summary>
    public bool isStarting { get; private set; }

    public long remainTimeInSecond;

    public int turn { get; private set; }

    public int point { get; private set; }

    public List<TopSingleArena> topPlayerList { get; private set; }

    private SingleArenaController()
    {
        topPlayerList = new List<TopSingleArena>();
    }

    /// <summary>
    /// Without an action a new match is asked for and its battle scene opened; with one, the next
    /// opponent is loaded into the running battle.
    /// </summary>
    public void battleScoutSingleArena(ContinueBattleAction continueBattleAction)
    {
        this.continueBattleAction = continueBattleAction;
        isScouting = true;
        listen();
        if (continueBattleAction == null)
        {
            SmartFoxConnection.send("arena_single", SFSObject.NewInstance());
        }
        else
        {
            GlobalService.battleScoutSingleArenaContinue();
        }
    }

    public void sendEndBattle(int landId, BattleType battleType, int difficult)
    {
        GlobalService.battleEndSingleArena(landId, (int)battleType, difficult);
    }

    public void initRequest()
    {
        isInit = false;
        listen();
        GlobalService.getSingleArenaLeaderboard();
    }

    private void listen()
    {
        SmartFoxConnection.RemoveEventListener(SFSEvent.EXTENSION_RESPONSE, OnExtension);
        SmartFoxConnection.AddEventListener(SFSEvent.EXTENSION_RESPONSE, OnExtension);
    }

    private void OnExtension(BaseEvent e)
    {
        string cmd = (string)e.Params["cmd"];
        ISFSObject param = (ISFSObject)e.Params["params"];
        if (param == null)
        {
            param = SFSObject.NewInstance();
        }
        // Only the reply to this controller's own scout starts a fight (AIScene asks on its own).
        if (isScouting && (cmd.Equals("arena_single") || cmd.Equals("arena_single_continue")))
        {
            isScouting = false;
            if (continueBattleAction == null)
            {
                RuntimeCenterData.currentBattleAdpater = BattleAdapterResolver.resolve(param);
                ScreenManager.ShowBatleScene();
            }
            else
            {
                continueBattleAction.doAction(param);
                continueBattleAction = null;
            }
        }
        else if (cmd.Equals("as_leaderboard"))
        {
            // Each row carries the sa_ keys TopSingleArena reads; the player's own values sit beside them.
            topPlayerList = new List<TopSingleArena>();
            ISFSArray arr = param.GetSFSArray("arr");
            for (int i = 0; i < arr.Count; i++)
            {
                topPlayerList.Add(new TopSingleArena(arr.GetSFSObject(i)));
            }
            point = param.GetInt("sa_point");
            turn = param.GetInt("sa_turn");
            isStarting = param.GetBool("is_start");
            remainTimeInSecond = param.GetLong("remain_time");
            isInit = true;
        }
    }
}
