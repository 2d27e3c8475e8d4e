/*
 * Wraps a campaign battle history record and reads its plain fields by the KEY_ constants. The
 * embedded battle replay is stored as a JSON string and is exposed as a BattleData parsed on first
 * use.
 */
using Sfs2X.Entities.Data;
using TorlaLia;

public class SFSCampaignBattleHistory
{
    public const string KEY_PARTITION_STRING = "pid";
    public const string KEY_CLAN_TAG_STRING = "ts";
    public const string KEY_CAMPAIGN_ID_INT = "camp_id";
    public const string KEY_BATTLE_VERSION_INT = "v";
    public const string KEY_CAMPAIGN_END_TIME_LONG = "time";
    public const string KEY_CREATE_TIME_LONG = "d";
    public const string KEY_LAND_TYPE_INT = "landType";
    public const string KEY_BATTLE_DATA_JSON_STRING = "rep";

    /// <summary>
    /// Cache for battleData; null until the first read.
    /// </summary>
    BattleData _battleData;

    public SFSCampaignBattleHistory(ISFSObject campaignBattleHistory)
    {
        this.campaignBattleHistory = campaignBattleHistory;
    }

    public ISFSObject campaignBattleHistory { get; private set; }

    public string clanTag
    {
        get { return campaignBattleHistory.GetUtfString(KEY_CLAN_TAG_STRING); }
    }

    public int campaignId
    {
        get { return campaignBattleHistory.GetInt(KEY_CAMPAIGN_ID_INT); }
    }

    public int battleVersion
    {
        get { return campaignBattleHistory.GetInt(KEY_BATTLE_VERSION_INT); }
    }

    public long campaignTime
    {
        get { return campaignBattleHistory.GetLong(KEY_CAMPAIGN_END_TIME_LONG); }
    }

    public string partitionKey
    {
        get { return campaignBattleHistory.GetUtfString(KEY_PARTITION_STRING); }
    }

    public long createTime
    {
        get { return campaignBattleHistory.GetLong(KEY_CREATE_TIME_LONG); }
    }

    public int landType
    {
        get { return campaignBattleHistory.GetInt(KEY_LAND_TYPE_INT); }
    }

    public string battleDataJson
    {
        get { return campaignBattleHistory.GetUtfString(KEY_BATTLE_DATA_JSON_STRING); }
    }

    public BattleData battleData
    {
        get
        {
            // Parses battleDataJson only once, and later reads return the cached object even if
            // the wrapped record changes. If parsing throws, nothing is cached and the next read
            // tries again.
            if (_battleData == null)
            {
                var battleDataSFSObject = SFSObject.NewFromJsonData(battleDataJson);
                _battleData = new BattleData(battleDataSFSObject);  
            }
            return _battleData;
        }
    }


}
