using System.Collections.Generic;
using Sfs2X.Core;
using Sfs2X.Entities.Data;

/// <summary>
/// Keeps the world map battle log (replays of attacks on the player) and runs the revenge on an
/// entry: scout it, then start the attack on the same enemy.
/// </summary>
public class ReplaySystemController
{
    /// <summary>
    /// Replays are stored in buckets of ten days of server time, as the other bucketed lists.
    /// </summary>
    private const long BUCKET_SIZE = 864000000L;

    /// <summary>
    /// A list older than this many milliseconds is asked for again.
    /// </summary>
    private const long OLD_DATA_TIME = 60000L;

    private static ReplaySystemController _instance;

    public static ReplaySystemController instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new ReplaySystemController();
            }
            return _instance;
        }
    }

    private List<WorldmapReplayListCallback> callbacks = new List<WorldmapReplayListCallback>();
    private long lastUpdateTime;
    private string revengeTag;
    private WorldMapReplayData revengeReplayData;

    public List<WorldMapReplayData> replayList { get; private set; }

    private ReplaySystemController()
    {
        replayList = new List<WorldMapReplayData>();
    }

    public bool isOldData()
    {
        return lastUpdateTime == 0 || SmartFoxConnection.serverTime - lastUpdateTime > OLD_DATA_TIME;
    }

    public void requestFromServer(int limit)
    {
        listen();
        ReplayService.requestFromServer(limit, (int)(SmartFoxConnection.serverTime / BUCKET_SIZE));
    }

    /// <summary>
    /// With notifyNow the callback gets the current list at once; otherwise only the next reply.
    /// </summary>
    public void addWorldmapReplayListCallback(WorldmapReplayListCallback callback, bool notifyNow)
    {
        if (!callbacks.Contains(callback))
        {
            callbacks.Add(callback);
        }
        if (notifyNow)
        {
            callback.updateReplayList(replayList);
        }
    }

    public void removeWorldmapReplayListCallback(WorldmapReplayListCallback callback)
    {
        callbacks.Remove(callback);
    }

    /// <summary>
    /// The reply is the enemy's battle data; the revenge battle starts from it.
    /// </summary>
    public void scoutRevenge(string enemyTag, int enemyLv, string enemyName, WorldMapReplayData replayData)
    {
        revengeTag = enemyTag;
        revengeReplayData = replayData;
        listen();
        ReplayService.scoutRevenge(enemyTag, enemyLv, enemyName);
    }

    /// <summary>
    /// The running RevengeBattleAdapter handles the "atk_revenge" reply.
    /// </summary>
    public void attackRevenge(string enemyTag)
    {
        ReplayService.attackRevenge(enemyTag, revengeReplayData.bucket, revengeReplayData.date);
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
        if (cmd.Equals("get_replay"))
        {
            replayList = new List<WorldMapReplayData>();
            ISFSArray arr = param.GetSFSArray("arr");
            for (int i = 0; i < arr.Count; i++)
            {
                replayList.Add(new WorldMapReplayData(arr.GetSFSObject(i)));
            }
            lastUpdateTime = SmartFoxConnection.serverTime;
            // A copy, so a callback may remove itself while being told.
            foreach (WorldmapReplayListCallback callback in new List<WorldmapReplayListCallback>(callbacks))
            {
                callback.updateReplayList(replayList);
            }
        }
        else if (cmd.Equals("scout_revenge"))
        {
            if (param.GetBool("online"))
            {
                new EnemyIsOnlineNotifycationAdapter().show();
                CloudCoverController.getIns().hide();
                return;
            }
            // As a world map scout: own troops join the data, the unit counts stay fixed, and
            // with no land to take it from the scenery is drawn at random.
            RuntimeCenterData.addMyTroops2BattleData(param);
            param.PutBool("changeQtiUnit", false);
            param.PutSFSObject("environment", RuntimeCenterData.createEnvironment());
            RuntimeCenterData.currentBattleAdpater = new RevengeBattleAdapter(param, revengeTag, revengeReplayData);
            ScreenManager.ShowBatleScene();
        }
        else if (cmd.Equals("end_revenge"))
        {
            // Revenge is offered once per log entry.
            revengeReplayData.updateStateRevenge();
        }
    }
}
