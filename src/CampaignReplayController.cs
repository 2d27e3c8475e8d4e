/*
 * A singleton, made on first access, that sends campaign replay save and fetch requests. Both
 * requests use the key set built by create, which includes the current battle version. Fetching is
 * asynchronous: sendGetReplay clears isGetData and registers OnExtension, and OnExtension fills
 * replayList and then sets isGetData once the matching reply arrives. Saving sends the request and
 * handles no reply here.
 */
using System.Collections.Generic;
using Sfs2X.Core;
using Sfs2X.Entities.Data;

/// <summary>
/// Saves and fetches the replays of one clan campaign or clan war (by clan tag, campaign id and
/// end time). isGetData turns true when the asked list has arrived.
/// </summary>
public class CampaignReplayController
{
    private static CampaignReplayController _instance;

    public static CampaignReplayController instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new CampaignReplayController();
            }
            return _instance;
        }
    }

    public bool isGetData { get; private set; }

    /// <summary>
    /// Replaced by a new list on each reply, so a list a caller took earlier stays unchanged.
    /// </summary>
    public List<ReplayData> replayList { get; private set; }

    private CampaignReplayController()
    {
        replayList = new List<ReplayData>();
    }

    public void saveBattleReplay(string clanTag, int campaignId, long endTime, string battleReplayJson)
    {
        ISFSObject o = create(clanTag, campaignId, endTime);
        o.PutUtfString(SFSCampaignBattleHistory.KEY_BATTLE_DATA_JSON_STRING, battleReplayJson);
        SmartFoxConnection.send("save_campaign_replay", o);
    }

    public void sendGetReplay(string clanTag, int campaignId, long endTime)
    {
        isGetData = false;
        // Removing before adding means repeated calls leave only one registration, not one handler
        // per call firing on a single reply.
        SmartFoxConnection.RemoveEventListener(SFSEvent.EXTENSION_RESPONSE, OnExtension);
        SmartFoxConnection.AddEventListener(SFSEvent.EXTENSION_RESPONSE, OnExtension);
        SmartFoxConnection.send("get_campaign_replay", create(clanTag, campaignId, endTime));
    }

    private ISFSObject create(string clanTag, int campaignId, long endTime)
    {
        ISFSObject o = SFSObject.NewInstance();
        o.PutUtfString(SFSCampaignBattleHistory.KEY_CLAN_TAG_STRING, clanTag);
        o.PutInt(SFSCampaignBattleHistory.KEY_CAMPAIGN_ID_INT, campaignId);
        o.PutLong(SFSCampaignBattleHistory.KEY_CAMPAIGN_END_TIME_LONG, endTime);
        // The current battle version is added to every request, save and fetch alike.
        o.PutInt(SFSCampaignBattleHistory.KEY_BATTLE_VERSION_INT, BattleVersion.BATTLE_VERSION);
        return o;
    }

    private void OnExtension(BaseEvent e)
    {
        // Other extension replies are ignored, and the listener stays registered until the replay
        // reply arrives.
        if (!"get_campaign_replay".Equals(e.Params["cmd"]))
        {
            return;
        }
        // Unregistering here means later replies cannot overwrite replayList or set isGetData
        // again.
        SmartFoxConnection.RemoveEventListener(SFSEvent.EXTENSION_RESPONSE, OnExtension);
        ISFSArray arr = ((ISFSObject)e.Params["params"]).GetSFSArray("arr");
        replayList = new List<ReplayData>();
        for (int i = 0; i < arr.Count; i++)
        {
            replayList.Add(new ReplayData(arr.GetSFSObject(i)));
        }
        // This is set last, so once isGetData reads true, replayList already holds every returned
        // replay.
        isGetData = true;
    }
}
