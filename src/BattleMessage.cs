/*
 * Wrappers for the battle commands. Scout parses its reply into BattleData, Start reports an error
 * code, and End carries the win flag. The Start, Exit and Retreat requests derive from
 * EmptyInputMessage and add no fields of their own.
 */
using Sfs2X.Entities.Data;
using TorlaLia;

// The "battleScout" reply is the battle data itself (WorldMapSceneController.HandleBattleDataGet);
// "battleEnd" sends "is_win" as GlobalService.battleEnd; start errors come under "errorCode" as
// CampaignBattleAdapter reads them, 0 when absent.
namespace BattleMessage.Scout
{
    public class OutputMessage
    {
        /// <summary>
        /// The BattleData is built once in the constructor, so every read of battleData returns the
        /// same object.
        /// </summary>
        public OutputMessage(ISFSObject data) { battleData = new BattleData(data); }
        public BattleData battleData { get; private set; }
    }
}

namespace BattleMessage.Start
{
    public class InputMessage : EmptyInputMessage<InputMessage> { }

    public class OutputMessage
    {
        public OutputMessage(ISFSObject data) { errorCode = data.ContainsKey("errorCode") ? data.GetInt("errorCode") : 0; }
        public int errorCode { get; private set; }
    }
}

namespace BattleMessage.Exit
{
    public class InputMessage : EmptyInputMessage<InputMessage> { }

    /// <summary>
    /// The Exit, Retreat, End and GetTrainingCamp replies keep nothing from their data.
    /// </summary>
    public class OutputMessage
    {
        public OutputMessage(ISFSObject data) { }
    }
}

namespace BattleMessage.Retreat
{
    public class InputMessage : EmptyInputMessage<InputMessage> { }

    public class OutputMessage
    {
        public OutputMessage(ISFSObject data) { }
    }
}

namespace BattleMessage.End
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
            /// Each call overwrites is_win; if the method is never called, the key is absent from
            /// the message.
            /// </summary>
            public Builder withIsWin(bool isWin) { m.o.PutBool("is_win", isWin); return this; }
            public InputMessage build() { return m; }
        }
    }

    public class OutputMessage
    {
        public OutputMessage(ISFSObject data) { }
    }
}

namespace BattleMessage.GetTrainingCamp
{
    public class OutputMessage
    {
        public OutputMessage(ISFSObject data) { }
    }
}
