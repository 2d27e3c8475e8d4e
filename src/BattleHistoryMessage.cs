/*
 * Request and reply wrappers for the battle history commands. Get only has a reply, Save builds
 * the record of a finished battle, and ClaimReward names a stored replay to claim a reward for.
 * None of the OutputMessages keeps anything from its reply.
 */
using Sfs2X.Entities.Data;

// "save_replay" uses the keys of ReplayService.saveReplayBattle (battle data as JSON under "rep");
// "claim_replay_reward" sends the replay under "replay_data" as ReplayMessages does, keyed as
// SFSBattleHistory reads it.
namespace BattleHistoryMessage.Get
{
    public class OutputMessage
    {
        public OutputMessage(ISFSObject data) { }
    }
}

namespace BattleHistoryMessage.Save
{
    public class InputMessage : IInputMessage
    {
        private ISFSObject o = SFSObject.NewInstance();
        public ISFSObject toSFSObject() { return o; }
        public static Builder builder() { return new Builder(); }

        public class Builder
        {
            private InputMessage m = new InputMessage();
            /// <summary>
            /// allow_log is written under a literal key, not an SFSBattleHistory constant.
            /// </summary>
            public Builder withAllowLog(bool allowLog) { m.o.PutBool("allow_log", allowLog); return this; }
            public Builder withFunction(int function) { m.o.PutInt(SFSBattleHistory.KEY_FUNCTION_INT, function); return this; }
            public Builder withPlayerTag(string playerTag) { m.o.PutUtfString(SFSBattleHistory.KEY_PLAYER_TAG_STRING, playerTag); return this; }
            /// <summary>
            /// The battle data goes out as a JSON string rather than as a nested object.
            /// </summary>
            public Builder withBattleData(ISFSObject battleData) { m.o.PutUtfString(SFSBattleHistory.KEY_BATTLE_DATA_STRING, battleData.ToJson()); return this; }
            public Builder withBattleVersion(int battleVersion) { m.o.PutInt(SFSBattleHistory.KEY_BATTLE_VERSION_INT, battleVersion); return this; }
            /// <summary>
            /// The casualty object is nested as given.
            /// </summary>
            public Builder withCasualty(ISFSObject casualty) { m.o.PutSFSObject("casualty", casualty); return this; }
            public InputMessage build() { return m; }
        }
    }

    public class OutputMessage
    {
        public OutputMessage(ISFSObject data) { }
    }
}

namespace BattleHistoryMessage.ClaimReward
{
    public class InputMessage : IInputMessage
    {
        private ISFSObject o = SFSObject.NewInstance();
        /// <summary>
        /// The partition key and the date are collected in this separate object, not in o.
        /// </summary>
        private ISFSObject replay = SFSObject.NewInstance();
        public ISFSObject toSFSObject() { return o; }
        public static Builder builder() { return new Builder(); }

        public class Builder
        {
            private InputMessage m = new InputMessage();
            public Builder withAllowLog(bool allowLog) { m.o.PutBool("allow_log", allowLog); return this; }
            public Builder withPartitionKey(string partitionKey) { m.replay.PutUtfString(SFSBattleHistory.KEY_PARTITION_ID_STRING, partitionKey); return this; }
            public Builder withDate(long date) { m.replay.PutLong(SFSBattleHistory.KEY_TIME_STRING, date); return this; }
            public InputMessage build()
            {
                // The replay object reaches the sent message only here, so a message used without
                // build carries neither the partition key nor the date.
                m.o.PutSFSObject("replay_data", m.replay);
                return m;
            }
        }
    }

    public class OutputMessage
    {
        public OutputMessage(ISFSObject data) { }
    }
}
