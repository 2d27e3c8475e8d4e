/*
 * Pairs of request and reply wrappers for the clan server commands, one namespace per command.
 * Each InputMessage is filled through its nested Builder, whose with calls write straight into the
 * single SFSObject that toSFSObject hands over. Each OutputMessage keeps the reply object and
 * reads fields from it on every property access, with no caching. The leaderboard reply can also
 * give its clan tags as an array in the form the list request takes.
 */
using System.Collections.Generic;
using Sfs2X.Entities.Data;

// Clan requests use the keys of GlobalService (clanCreate/clanProfileEdit/clanJoin/clanLeave/cs),
// ClanMessages ("clan_get_info") and ClanSuggestionMessages ("get_clan_suggestion"); clan records
// are read with SFSClan.
namespace ClanMessage.LeaderBoard
{
    public class InputMessage : IInputMessage
    {
        /// <summary>
        /// The one payload object; toSFSObject returns this object itself, so later changes to it
        /// also show in what was already handed out.
        /// </summary>
        private ISFSObject o = SFSObject.NewInstance();
        public ISFSObject toSFSObject() { return o; }
        public static Builder builder() { return new Builder(); }

        public class Builder
        {
            /// <summary>
            /// The builder holds a single InputMessage, and build returns that same instance, so a
            /// with call made after build still changes it.
            /// </summary>
            private InputMessage m = new InputMessage();
            public Builder withPage(int page) { m.o.PutInt("page", page); return this; }
            public Builder withPageSize(int pageSize) { m.o.PutInt("page_size", pageSize); return this; }
            public InputMessage build() { return m; }
        }
    }

    public class OutputMessage
    {
        private ISFSObject data;
        /// <summary>
        /// The reply object is kept as given; nothing is read from it until a property is.
        /// </summary>
        public OutputMessage(ISFSObject data) { this.data = data; }
        /// <summary>
        /// The "ps" array is parsed again on each read, so every access builds a new list.
        /// </summary>
        public List<SFSClanLeaderBoardData> sfsClanLeaderBoardDatas { get { return SFSClanLeaderBoardData.Utils.toList(data.GetSFSArray("ps")); } }
        public ISFSArray clanTags
        {
            get
            {
                // A fresh array with one UTF string per leaderboard entry, in list order, which is
                // the ISFSArray form that withClanTagArray of the list request takes.
                ISFSArray tags = SFSArray.NewInstance();
                foreach (var leaderBoardData in sfsClanLeaderBoardDatas)
                {
                    tags.AddUtfString(leaderBoardData.clanTag);
                }
                return tags;
            }
        }
    }
}

namespace ClanMessage.GetList
{
    public class InputMessage : IInputMessage
    {
        // The fields GetClanListInfoMessage asks for.
        private static readonly string[] fields = { "ns", "li", "quota", "ds", "pi", "scroll", "ti", "eti", "ts", "members" };
        private ISFSObject o = SFSObject.NewInstance();
        public ISFSObject toSFSObject() { return o; }
        public static Builder builder() { return new Builder(); }

        public class Builder
        {
            private InputMessage m = new InputMessage();
            public Builder withRequestId(string requestId) { m.o.PutUtfString("request_id", requestId); return this; }
            public Builder withClanTagArray(ISFSArray clanTags) { m.o.PutSFSArray("clan_tag_arr", clanTags); return this; }
            /// <summary>
            /// Wraps one tag as a one-element array, so a single clan goes through the same
            /// "clan_tag_arr" key as a batch of clans.
            /// </summary>
            public Builder withClanTag(string clanTag)
            {
                ISFSArray arr = SFSArray.NewInstance();
                arr.AddUtfString(clanTag);
                return withClanTagArray(arr);
            }
            /// <summary>
            /// The field names are attached here rather than in a with call, so each request built
            /// this way asks for the same ten fields under "params".
            /// </summary>
            public InputMessage build()
            {
                ISFSArray arr = SFSArray.NewInstance();
                foreach (string field in fields)
                {
                    arr.AddUtfString(field);
                }
                m.o.PutSFSArray("params", arr);
                return m;
            }
        }
    }

    public class OutputMessage
    {
        private ISFSObject data;
        public OutputMessage(ISFSObject data) { this.data = data; }
        public string requestId { get { return data.GetUtfString("request_id"); } }
        /// <summary>
        /// Clans come back under "arr" in this reply but under "s" in the search reply.
        /// </summary>
        public List<SFSClan> sfsClans { get { return SFSClan.Utils.toList(data.GetSFSArray("arr")); } }
    }
}

namespace ClanMessage.Search
{
    public class InputMessage : IInputMessage
    {
        private ISFSObject o = SFSObject.NewInstance();
        public ISFSObject toSFSObject() { return o; }
        public static Builder builder() { return new Builder(); }

        public class Builder
        {
            private InputMessage m = new InputMessage();
            public Builder withRequestId(string requestId) { m.o.PutUtfString("request_id", requestId); return this; }
            public Builder withLimit(int limit) { m.o.PutInt("limit", limit); return this; }
            /// <summary>
            /// The search text is sent under the key SFSClan uses for a clan's name.
            /// </summary>
            public Builder withSearchText(string searchText) { m.o.PutUtfString(SFSClan.Params.KEY_NAME_STRING, searchText); return this; }
            public InputMessage build() { return m; }
        }
    }

    public class OutputMessage
    {
        private ISFSObject data;
        public OutputMessage(ISFSObject data) { this.data = data; }
        public string requestId { get { return data.GetUtfString("request_id"); } }
        public List<SFSClan> sfsClans { get { return SFSClan.Utils.toList(data.GetSFSArray("s")); } }
    }
}

namespace ClanMessage.Create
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
            /// Only the with calls actually made put keys into the request; any field with no with
            /// call is left out of the object altogether.
            /// </summary>
            public Builder withClanName(string clanName) { m.o.PutUtfString(SFSClan.Params.KEY_NAME_STRING, clanName); return this; }
            public Builder withClanDescription(string description) { m.o.PutUtfString(SFSClan.Params.KEY_DESCRIPTION_STRING, description); return this; }
            public Builder withType(int type) { m.o.PutInt(SFSClan.Params.KEY_TYPE_INT, type); return this; }
            public Builder withEntryType(int entryType) { m.o.PutInt(SFSClan.Params.KEY_ENTRY_TYPE_INT, entryType); return this; }
            /// <summary>
            /// If built with ClanManager.getLogoID, layers 3, 12 and 7 give 3 * 10000 + 12 * 100 +
            /// 7 = 31207.
            /// </summary>
            public Builder withLogo(int logoId) { m.o.PutInt(SFSClan.Params.KEY_LOGO_ID_INT, logoId); return this; }
            public Builder withQuota(int quota) { m.o.PutInt(SFSClan.Params.KEY_QUOTA_INT, quota); return this; }
            public Builder withRequireLevel(int requireLevel) { m.o.PutInt(SFSClan.Params.KEY_REQUIRE_LEVEL_INT, requireLevel); return this; }
            public Builder withRequireVP(int requireVP) { m.o.PutInt(SFSClan.Params.KEY_REQUIRE_VP_INT, requireVP); return this; }
            public InputMessage build() { return m; }
        }
    }

    public class OutputMessage
    {
        /// <summary>
        /// The whole reply is read as one clan record.
        /// </summary>
        public OutputMessage(ISFSObject data) { sfsClan = new SFSClan(data); }
        public SFSClan sfsClan { get; private set; }
    }
}

namespace ClanMessage.Join
{
    public class InputMessage : IInputMessage
    {
        private ISFSObject o = SFSObject.NewInstance();
        public ISFSObject toSFSObject() { return o; }
        public static Builder builder() { return new Builder(); }

        public class Builder
        {
            private InputMessage m = new InputMessage();
            public Builder withClanTag(string clanTag) { m.o.PutUtfString(SFSClan.Params.KEY_CLAN_TAG_STRING, clanTag); return this; }
            public InputMessage build() { return m; }
        }
    }

    public class OutputMessage
    {
        /// <summary>
        /// Nothing of the reply is kept.
        /// </summary>
        public OutputMessage(ISFSObject data) { }
    }
}

namespace ClanMessage.Leave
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
            /// Names the leaving player under SFSUser's player-tag key, the same key leavedTag
            /// reads back from the reply.
            /// </summary>
            public Builder withPlayerTag(string playerTag) { m.o.PutUtfString(SFSUser.Params.KEY_PLAYER_TAG_STRING, playerTag); return this; }
            public InputMessage build() { return m; }
        }
    }

    // The reply is the clan record with the tag that left under "u".
    public class OutputMessage
    {
        public OutputMessage(ISFSObject data) { sfsClan = new SFSClan(data); }
        public SFSClan sfsClan { get; private set; }
        public string leavedTag { get { return sfsClan.clan.GetUtfString(SFSUser.Params.KEY_PLAYER_TAG_STRING); } }
    }
}

namespace ClanMessage.ChangeRole
{
    // Keys of GlobalService.getClanPromoteMember.
    public class InputMessage : IInputMessage
    {
        private ISFSObject o = SFSObject.NewInstance();
        public ISFSObject toSFSObject() { return o; }
        public static Builder builder() { return new Builder(); }

        public class Builder
        {
            private InputMessage m = new InputMessage();
            public Builder withPlayerTag(string playerTag) { m.o.PutUtfString(SFSUser.Params.KEY_PLAYER_TAG_STRING, playerTag); return this; }
            /// <summary>
            /// Role ints as in ClanRole: 1 member, 8 vice leader, 9 leader.
            /// </summary>
            public Builder withRole(int role) { m.o.PutInt("role", role); return this; }
            public InputMessage build() { return m; }
        }
    }

    public class OutputMessage
    {
        /// <summary>
        /// Nothing of the reply is kept.
        /// </summary>
        public OutputMessage(ISFSObject data) { }
    }
}
