/*
 * Request builders and reply readers for two user queries: looking up players by tag, and a page
 * of the VP leaderboard. As with the other messages, a Builder fills the SFSObject of the message
 * it returns, and the caller sends that object. Reply readers keep the raw reply and rebuild their
 * lists on every read.
 */
using System.Collections.Generic;
using Sfs2X.Entities.Data;

// "get_user_data" has no older sender: it is shaped like "clan_get_info" (ClanMessages): the tags
// in an array, "request_id", and the records back under "arr".
namespace UserMessage.GetList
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
            /// requestId reads this same key from the reply, so a caller can pair each reply with
            /// the request it sent.
            /// </summary>
            public Builder withRequestId(string requestId) { m.o.PutUtfString("request_id", requestId); return this; }
            /// <summary>
            /// Tags go in array order, duplicates included; an empty array sends an empty list, and
            /// a null array throws in foreach.
            /// </summary>
            public Builder withPlayerTags(string[] playerTags)
            {
                ISFSArray arr = SFSArray.NewInstance();
                foreach (string tag in playerTags)
                {
                    arr.AddUtfString(tag);
                }
                m.o.PutSFSArray("player_tag_arr", arr);
                return this;
            }
            public InputMessage build() { return m; }
        }
    }

    public class OutputMessage
    {
        private ISFSObject data;
        public OutputMessage(ISFSObject data) { this.data = data; }
        public string requestId { get { return data.GetUtfString("request_id"); } }
        /// <summary>
        /// A new list is built from "arr" on each read.
        /// </summary>
        public List<SFSUser> sfsUsers { get { return SFSUser.Utils.toList(data.GetSFSArray("arr")); } }
    }
}

// "top50" / "top_lv": a page like "get_clan_suggestion" (ClanSuggestionMessages), entries under "ps".
namespace UserMessage.LeaderBoard.VP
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
            /// Page and page size are sent as given, with no range check here.
            /// </summary>
            public Builder withPage(int page) { m.o.PutInt("page", page); return this; }
            public Builder withPageSize(int pageSize) { m.o.PutInt("page_size", pageSize); return this; }
            public InputMessage build() { return m; }
        }
    }

    public class OutputMessage
    {
        private ISFSObject data;
        public OutputMessage(ISFSObject data) { this.data = data; }
        /// <summary>
        /// Entries come from "ps", as a new list on each read.
        /// </summary>
        public List<SFSVPLeaderBoardData> sfsLeaderBoards { get { return SFSVPLeaderBoardData.Utils.toList(data.GetSFSArray("ps")); } }
    }
}
