/*
 * Wraps one battle history entry from an SFS object, with properties that read wire fields through
 * the KEY_ constants on each access. The replay and the reward arrive as JSON strings inside the
 * entry; battleData and reward parse them into BattleData and HistoryReward on first access and
 * cache the results in the private fields. Later reads reuse those cached objects, so changes to
 * the JSON strings after the first read are not seen.
 */
using TorlaLia;
using Sfs2X.Entities.Data;

public class SFSBattleHistory
{
    public const string KEY_PLAYER_TAG_STRING = "u";
    public const string KEY_FUNCTION_INT = "f";
    public const string KEY_BATTLE_VERSION_INT = "v";
    public const string KEY_PARTITION_ID_STRING = "pid";
    public const string KEY_TIME_STRING = "d";
    public const string KEY_BATTLE_DATA_STRING = "rep";
    public const string KEY_NO_REVENGE_INT = "revenge";
    public const string KEY_REWARD_STRING = "reward";

    private BattleData _battleData;
    private HistoryReward _reward;

    public SFSBattleHistory(ISFSObject battleHistory)
    {
        this.battleHistory = battleHistory;
    }

    public ISFSObject battleHistory { get; private set; }

    public string PartitionKey { get { return battleHistory.GetUtfString(KEY_PARTITION_ID_STRING); } }
    public string PlayerTag { get { return battleHistory.GetUtfString(KEY_PLAYER_TAG_STRING); } }
    public int Function { get { return battleHistory.GetInt(KEY_FUNCTION_INT); } }
    public int BattleVersion { get { return battleHistory.GetInt(KEY_BATTLE_VERSION_INT); } }
    public long Date { get { return battleHistory.GetLong(KEY_TIME_STRING); } }
    public string BattleDataJson { get { return battleHistory.GetUtfString(KEY_BATTLE_DATA_STRING); } }
    public BattleData battleData {
        get {
            if (_battleData == null)
            {
                // Parsing happens here on first access rather than in the constructor, so invalid
                // replay JSON fails only when battleData is first read.
                ISFSObject battleDataObj = SFSObject.NewFromJsonData(BattleDataJson);
                _battleData = new BattleData(battleDataObj);
            }
            return _battleData;
        }
    }
    public int Revenge { get { return battleHistory.GetInt(KEY_NO_REVENGE_INT); } }
    public string rewardJson { get { return battleHistory.GetUtfString(KEY_REWARD_STRING); } }
    public HistoryReward reward {
        get {
            if (_reward == null) { _reward = new HistoryReward(rewardJson); }
            return _reward;
        }
    }

    /// <summary>
    /// Parses the reward JSON once in its constructor; diamond then reads key d from the parsed
    /// object.
    /// </summary>
    public class HistoryReward
    {
        const string KEY_DIAMOND_INT = "d";

        ISFSObject rewardObj;

        public HistoryReward(string rewardJson)
        {
            rewardObj = SFSObject.NewFromJsonData(rewardJson);
        }

        public int diamond { get { return rewardObj.GetInt(KEY_DIAMOND_INT); } }

    }
}
