/*
 * Two message pairs for campaign battle history. Get asks for the histories of one battle version
 * and turns the reply's "arr" array into SFSCampaignBattleHistory objects. Save sends one battle
 * as a JSON string, together with its version and land type. Both builders write straight into the
 * object that toSFSObject returns, and Save's reply is not read.
 */
using System.Collections.Generic;
using Sfs2X.Entities.Data;

// Keys as SFSCampaignBattleHistory reads them ("v", "landType", battle data as JSON under "rep");
// the list comes back under "arr" like the other list replies (ClanMessages, GetMemberClanTask).
namespace CampaignBattleHistoryMessage.Get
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
            /// Only histories of this battle version are asked for; the version goes under the same
            /// key that the history records use.
            /// </summary>
            public Builder withBattleVersion(int battleVersion) { m.o.PutInt(SFSCampaignBattleHistory.KEY_BATTLE_VERSION_INT, battleVersion); return this; }
            public InputMessage build() { return m; }
        }
    }

    public class OutputMessage
    {
        private ISFSObject data;
        public OutputMessage(ISFSObject data) { this.data = data; }
        /// <summary>
        /// The list is rebuilt on every read, so reading twice parses the array twice and gives two
        /// separate lists. An empty array gives an empty list.
        /// </summary>
        public List<SFSCampaignBattleHistory> campaignBattleHistories
        {
            get
            {
                var list = new List<SFSCampaignBattleHistory>();
                ISFSArray arr = data.GetSFSArray("arr");
                // Each array element becomes one history, in array order; for example, 3 entries
                // give a list of 3.
                for (int i = 0; i < arr.Count; i++)
                {
                    list.Add(new SFSCampaignBattleHistory(arr.GetSFSObject(i)));
                }
                return list;
            }
        }
    }
}

namespace CampaignBattleHistoryMessage.Save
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
            /// The battle object is turned into a JSON string with ToJson, so the request carries
            /// text rather than a nested object.
            /// </summary>
            public Builder withBattleData(ISFSObject battleData) { m.o.PutUtfString(SFSCampaignBattleHistory.KEY_BATTLE_DATA_JSON_STRING, battleData.ToJson()); return this; }
            public Builder withBattleVersion(int battleVersion) { m.o.PutInt(SFSCampaignBattleHistory.KEY_BATTLE_VERSION_INT, battleVersion); return this; }
            public Builder withLandType(int landType) { m.o.PutInt(SFSCampaignBattleHistory.KEY_LAND_TYPE_INT, landType); return this; }
            public InputMessage build() { return m; }
        }
    }

    public class OutputMessage
    {
        /// <summary>
        /// The constructor reads nothing, since Save's reply has no fields used here.
        /// </summary>
        public OutputMessage(ISFSObject data) { }
    }
}
