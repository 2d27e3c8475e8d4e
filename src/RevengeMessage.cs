/*
 * Message types for five revenge steps: scout, start, exit, retreat and end. Each input message is
 * made by chaining a Builder's with-methods and calling build(), then sent through toSFSObject().
 * Each output message is made from the reply's SFSObject.
 */
using Sfs2X.Entities.Data;
using TorlaLia;

// Revenge is sent under the campaign command names (ServerRevengeBattleDataAdapter). "revengeScout"
// names the replay as SFSBattleHistory keys it ("pid", "d"); its reply is the battle data itself.
namespace RevengeMessage.Scout
{
    public class InputMessage : IInputMessage
    {
        /// <summary>
        /// The Builder writes straight into this one object, and toSFSObject returns that same
        /// object, so a change after build() still reaches the data sent.
        /// </summary>
        private ISFSObject o = SFSObject.NewInstance();
        public ISFSObject toSFSObject() { return o; }
        public static Builder builder() { return new Builder(); }

        public class Builder
        {
            private InputMessage m = new InputMessage();
            public Builder withPartitionKey(string partitionKey) { m.o.PutUtfString(SFSBattleHistory.KEY_PARTITION_ID_STRING, partitionKey); return this; }
            public Builder withDate(long date) { m.o.PutLong(SFSBattleHistory.KEY_TIME_STRING, date); return this; }
            public InputMessage build() { return m; }
        }
    }

    public class OutputMessage
    {
        public OutputMessage(ISFSObject data) { battleData = new BattleData(data); }
        public BattleData battleData { get; private set; }
    }
}

namespace RevengeMessage.Start
{
    public class InputMessage : EmptyInputMessage<InputMessage> { }

    public class OutputMessage
    {
        public enum ErrorCode { NO_ERROR = 0, NOT_ENOUGH_RESOURCE = 1, OPPONENT_IS_ONLINE = 2 }

        /// <summary>
        /// A reply without errorCode counts as NO_ERROR; errorCode 2 gives OPPONENT_IS_ONLINE, and
        /// a number not listed still casts without an error.
        /// </summary>
        public OutputMessage(ISFSObject data) { errorCode = (ErrorCode)(data.ContainsKey("errorCode") ? data.GetInt("errorCode") : 0); }
        public ErrorCode errorCode { get; private set; }
    }
}

namespace RevengeMessage.Exit
{
    public class InputMessage : EmptyInputMessage<InputMessage> { }

    public class OutputMessage
    {
        /// <summary>
        /// Nothing in the exit reply is read.
        /// </summary>
        public OutputMessage(ISFSObject data) { }
    }
}

namespace RevengeMessage.Retreat
{
    public class InputMessage : EmptyInputMessage<InputMessage> { }

    public class OutputMessage
    {
        public OutputMessage(ISFSObject data) { }
    }
}

namespace RevengeMessage.End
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
            /// The win flag uses a literal key, unlike the enemy field's key constant.
            /// </summary>
            public Builder withIsWin(bool isWin) { m.o.PutBool("is_win", isWin); return this; }
            /// <summary>
            /// The remaining enemy is sent as a JSON string under the campaign land enemy key, not
            /// as a nested object.
            /// </summary>
            public Builder withRemainEnemy(ISFSObject remainEnemy) { m.o.PutUtfString(SFSCampaignLand.KEY_LAND_ENEMY_STRING, remainEnemy.ToJson()); return this; }
            public InputMessage build() { return m; }
        }
    }

    public class OutputMessage
    {
        public OutputMessage(ISFSObject data) { }
    }
}
