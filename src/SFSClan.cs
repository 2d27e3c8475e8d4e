/*
 * Wraps a clan record read by the keys in Params and builds new ones. Member data is a keyed
 * object whose integer values are summed into clanPoint and whose size is compared with quota for
 * canJoin and isFullMember. The logo parts come from logoId through ClanManager. Campaign members
 * are copied into a list on first access and cached. Utils wraps an array of clan records in
 * order, and Builder fills one object key by key before wrapping it.
 */
using Sfs2X.Entities.Data;
using System.Collections.Generic;

public class SFSClan
{
    public SFSClan(ISFSObject clan)
    {
        this.clan = clan;
    }

    /// <summary>
    /// Cache for campaignMembers; null until first read.
    /// </summary>
    List<string> _campaignMembers;

    public class Params
    {
        public const string KEY_CLAN_TAG_STRING = "ts";
        public const string KEY_NAME_STRING = "ns";
        public const string KEY_DESCRIPTION_STRING = "ds";
        public const string KEY_QUOTA_INT = "quota";
        public const string KEY_TYPE_INT = "ti";
        public const string KEY_ENTRY_TYPE_INT = "eti";
        public const string KEY_LOGO_ID_INT = "li";
        public const string KEY_REQUESTER_SET = "requesters";
        public const string KEY_MEMBER_SET = "members";
        public const string KEY_CREATE_TIME_LONG = "create_time";

        public const string KEY_SCROLL_INT = "scroll";
        public const string KEY_REQUIRE_LEVEL_INT = "required_lv";
        public const string KEY_REQUIRE_VP_INT = "required_vp";
        public const string KEY_CAMPAIGN_ID_INT = "camp_id";
        public const string KEY_CAMPAIGN_END_TIME_LONG = "cam_end";
        public const string KEY_CAMPAIGN_QUOTA_INT = "cam_quota";
        public const string KEY_CAMPAIGN_MEMBER_SET = "cam_mem";
    }

    /// <summary>
    /// The wrapped record; every property reads from it on each access except campaignMembers,
    /// which is cached.
    /// </summary>
    public ISFSObject clan { get; private set; }

    public string clanTag
    {
        get { return clan.GetUtfString(Params.KEY_CLAN_TAG_STRING); }
    }

    public string clanName
    {
        get { return clan.GetUtfString(Params.KEY_NAME_STRING); }
    }

    public string description
    {
        get { return clan.GetUtfString(Params.KEY_DESCRIPTION_STRING); }
    }

    public int quota
    {
        get { return clan.GetInt(Params.KEY_QUOTA_INT); }
    }

    public int type
    {
        get { return clan.GetInt(Params.KEY_TYPE_INT); }
    }

    public int entryType
    {
        get { return clan.GetInt(Params.KEY_ENTRY_TYPE_INT); }
    }

    public int logoId
    {
        get { return clan.GetInt(Params.KEY_LOGO_ID_INT); }
    }

    /// <summary>
    /// The background, foreground and icon ids are all derived from the single stored logoId by
    /// ClanManager.
    /// </summary>
    public int logoBackground
    {
        get {
            return ClanManager.getBackgroundID(this.logoId);
        }
    }

    public int logoForground
    {
        get
        {
            return ClanManager.getForegroundID(this.logoId);
        }
    }

    public int logoIcon
    {
        get
        {
            return ClanManager.getMiddleID(this.logoId);
        }
    }

    public string[] getRequesters()
    {
        return clan.GetUtfStringArray(Params.KEY_REQUESTER_SET);
    }

    public ISFSObject members
    {
        get { return clan.GetSFSObject(Params.KEY_MEMBER_SET); }
    }

    /// <summary>
    /// Member keys only; their integer values are used by clanPoint.
    /// </summary>
    public string[] memberList
    {
        get { return members.GetKeys(); }
    }

    public bool canJoin
    {
        // True only with strictly fewer members than quota, the exact complement of isFullMember,
        // so with quota 0 no one can join.
        get { return members.Size() < quota; }
    }

    public bool isFullMember
    {
        get
        {
            // Becomes true once the member count meets or passes quota, e.g. 30 members with a
            // quota of 30.
            return members.Size() >= quota;
        }
    }

    public int clanPoint
    {
        get {
            // Adds each member's integer value: members {a: 120, b: 80} give 200, and no members
            // give 0.
            int point = 0;
            string[] keys = members.GetKeys();
            foreach (string key in keys)
            {
                int vp = members.GetInt(key);
                point += vp;
            }
            return point;
        }
    }

    public long createTime
    {
        get { return clan.GetLong(Params.KEY_CREATE_TIME_LONG); }
    }

    public int scroll
    {
        get { return clan.GetInt(Params.KEY_SCROLL_INT); }
    }

    public int requiredLevel
    {
        get { return clan.GetInt(Params.KEY_REQUIRE_LEVEL_INT); }
    }

    public int requiredVP
    {
        get { return clan.GetInt(Params.KEY_REQUIRE_VP_INT); }
    }

    public int campaignId
    {
        get { return clan.GetInt(Params.KEY_CAMPAIGN_ID_INT); }
    }

    public long campaignEndTime
    {
        get { return clan.GetLong(Params.KEY_CAMPAIGN_END_TIME_LONG); }
    }

    public int campaignQuota
    {
        get { return clan.GetInt(Params.KEY_CAMPAIGN_QUOTA_INT); }
    }

    public List<string> campaignMembers
    {
        get
        {
            // Copies the stored string array into a list once; edits to the returned list stay on
            // this instance and are never written back into clan.
            if (_campaignMembers == null) { 
                var arr = clan.GetUtfStringArray(Params.KEY_CAMPAIGN_MEMBER_SET);
                _campaignMembers = new List<string>(arr);  
                
            }
            return _campaignMembers;
        }
    }

    public class Utils
    {
        /// <summary>
        /// Wraps each element in array order.
        /// </summary>
        public static List<SFSClan> toList(ISFSArray array)
        {
            List<SFSClan> list = new List<SFSClan>();
            for(var i = 0; i < array.Count; i++)
            {
                SFSClan clan = new SFSClan(array.GetSFSObject(i));
                list.Add(clan);
            }
            return list;
        }
    }

    public static Builder builder()
    {
        return new Builder();
    }

    /// <summary>
    /// Fluent builder: each with* call writes one key and returns the same builder, so a repeated
    /// call overwrites the earlier value and keys never set are absent from the record.
    /// </summary>
    public class Builder{
        ISFSObject clan = SFSObject.NewInstance();

        public Builder withClanTag(string clanTag)
        {
            clan.PutUtfString(SFSClan.Params.KEY_CLAN_TAG_STRING, clanTag);
            return this;
        }

        public Builder withName(string name)
        {
            clan.PutUtfString(SFSClan.Params.KEY_NAME_STRING, name);
            return this;
        }

        public Builder withDescription(string description)
        {
            clan.PutUtfString(SFSClan.Params.KEY_DESCRIPTION_STRING, description);
            return this;
        }

        public Builder withQuota(int quota)
        {
            clan.PutInt(SFSClan.Params.KEY_QUOTA_INT, quota);
            return this;
        }

        public Builder withType(int type)
        {
            clan.PutInt(SFSClan.Params.KEY_TYPE_INT, type);
            return this;
        }

        public Builder withEntryType(int entryType)
        {
            clan.PutInt(SFSClan.Params.KEY_ENTRY_TYPE_INT, entryType);
            return this;
        }

        public Builder withLogoId(int logoId)
        {
            clan.PutInt(SFSClan.Params.KEY_LOGO_ID_INT, logoId);
            return this;
        }

        public Builder withRequesters(string[] requesters)
        {
            // Requesters are stored as a string array, the same form getRequesters reads back.
            clan.PutUtfStringArray(SFSClan.Params.KEY_REQUESTER_SET, requesters);
            return this;
        }

        public Builder withMembers(ISFSObject members)
        {
            // clanPoint reads every value of this object with GetInt.
            clan.PutSFSObject(SFSClan.Params.KEY_MEMBER_SET, members);
            return this;
        }

        public Builder withCreateTime(long createTime)
        {
            clan.PutLong(SFSClan.Params.KEY_CREATE_TIME_LONG, createTime);
            return this;
        }

        public Builder withScroll(int scroll)
        {
            clan.PutInt(SFSClan.Params.KEY_SCROLL_INT, scroll);
            return this;
        }

        public Builder withRequiredLevel(int requiredLevel)
        {
            clan.PutInt(SFSClan.Params.KEY_REQUIRE_LEVEL_INT, requiredLevel);
            return this;
        }

        public Builder withRequiredVP(int requiredVP)
        {
            clan.PutInt(SFSClan.Params.KEY_REQUIRE_VP_INT, requiredVP);
            return this;
        }

        public Builder withCampaignId(int campaignId)
        {
            clan.PutInt(SFSClan.Params.KEY_CAMPAIGN_ID_INT, campaignId);
            return this;
        }

        public Builder withCampaignEndTime(long campaignEndTime)
        {
            clan.PutLong(SFSClan.Params.KEY_CAMPAIGN_END_TIME_LONG, campaignEndTime);
            return this;
        }

        public Builder withCampaignQuota(int campaignQuota)
        {
            clan.PutInt(SFSClan.Params.KEY_CAMPAIGN_QUOTA_INT, campaignQuota);
            return this;
        }

        public Builder withCampaignMembers(string[] campaignMembers)
        {
            // Sets the array that campaignMembers copies on its first read; an SFSClan that has
            // already read it keeps its cached list.
            clan.PutUtfStringArray(SFSClan.Params.KEY_CAMPAIGN_MEMBER_SET, campaignMembers);
            return this;
        }

        public SFSClan build()
        {
            // Hands the builder's own object to the new SFSClan, so later with* calls on the same
            // builder also change the built clan.
            return new SFSClan(clan);
        }
    }


}
