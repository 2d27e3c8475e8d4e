/*
 * Messages for one campaign battle from start to end. Scout sends a land id and gets back battle
 * data, the land and an error code. Start, Exit and Retreat send empty inputs. End sends the win
 * flag and the remaining enemy as JSON. Scout and Start both read "errorCode", taking 0 when it is
 * absent; Scout maps any code missing from its enum to ERROR_UNKNOW, while Start casts the number
 * as it is.
 */
using System;
using Sfs2X.Entities.Data;
using TorlaLia;

// Keys of GlobalService.campaignScout ("land_id") and campaignEndBattle (remaining enemy as JSON
// under "enemy"), "is_win" as GlobalService.battleEnd. The scout reply is the battle data, which
// carries its land under "land_data" (CampaignBattleDataBuilder); errors come under "errorCode"
// as CampaignBattleAdapter reads them, 0 when absent.
namespace CampaignBattleMessage.Scout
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
            /// The land id goes under the campaign land's own id key.
            /// </summary>
            public Builder withLandId(int landId) { m.o.PutInt(SFSCampaignLand.KEY_LAND_ID_INT, landId); return this; }
            public InputMessage build() { return m; }
        }
    }

    public class OutputMessage
    {
        /// <summary>
        /// The numbers must match the codes in the reply, because the constructor casts the integer
        /// straight to this enum.
        /// </summary>
        public enum ErrorCode { NONE = 0, ERROR_EMPTY_ENEMY = 1, ERROR_OVERTIME = 2, ERROR_UNKNOW = 3 }

        private ISFSObject data;
        public OutputMessage(ISFSObject data)
        {
            this.data = data;
            int code = data.ContainsKey("errorCode") ? data.GetInt("errorCode") : 0;
            // Examples: no "errorCode" key gives 0, which is NONE; 2 gives ERROR_OVERTIME; 7 is
            // not defined, so it becomes ERROR_UNKNOW.
            errorCode = Enum.IsDefined(typeof(ErrorCode), code) ? (ErrorCode)code : ErrorCode.ERROR_UNKNOW;
        }
        public ErrorCode errorCode { get; private set; }
        /// <summary>
        /// A new BattleData is made from the whole reply on each read.
        /// </summary>
        public BattleData battleData { get { return new BattleData(data); } }
        /// <summary>
        /// The land is a nested object under "land_data", and it is wrapped again on each read.
        /// </summary>
        public SFSCampaignLand sfsCampaignLand { get { return new SFSCampaignLand(data.GetSFSObject("land_data")); } }
    }
}

namespace CampaignBattleMessage.Start
{
    public class InputMessage : EmptyInputMessage<InputMessage> { }

    public class OutputMessage
    {
        // Same codes as CampaignBattleAdapter.errorCode.
        public enum ErrorCode { NO_ERROR = 0, ERROR_OUT_OF_MEMBER_TURN = 1, ERROR_ATTACKING = 2, ERROR_MISSING_CLAN_TAG = 3, ERROR_OVER_TIME = 4 }

        /// <summary>
        /// There is no Enum.IsDefined check here, so a code such as 9 stays as (ErrorCode)9 and
        /// equals none of the named values.
        /// </summary>
        public OutputMessage(ISFSObject data) { errorCode = (ErrorCode)(data.ContainsKey("errorCode") ? data.GetInt("errorCode") : 0); }
        public ErrorCode errorCode { get; private set; }
    }
}

namespace CampaignBattleMessage.Exit
{
    public class InputMessage : EmptyInputMessage<InputMessage> { }

    public class OutputMessage
    {
        /// <summary>
        /// Exit's reply is not read.
        /// </summary>
        public OutputMessage(ISFSObject data) { }
    }
}

namespace CampaignBattleMessage.Retreat
{
    public class InputMessage : EmptyInputMessage<InputMessage> { }

    public class OutputMessage
    {
        /// <summary>
        /// Retreat's reply is not read.
        /// </summary>
        public OutputMessage(ISFSObject data) { }
    }
}

namespace CampaignBattleMessage.End
{
    public class InputMessage : IInputMessage
    {
        private ISFSObject o = SFSObject.NewInstance();
        public ISFSObject toSFSObject() { return o; }
        public static Builder builder() { return new Builder(); }

        public class Builder
        {
            private InputMessage m = new InputMessage();
            public Builder withIsWin(bool isWin) { m.o.PutBool("is_win", isWin); return this; }
            /// <summary>
            /// The remaining enemy is sent as a JSON string under the land's enemy key.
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
