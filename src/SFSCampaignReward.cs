/*
 * Wraps a campaign reward record and reads amounts by the keys in Params. The gem reward is a map
 * from gem-type key to count, and only its first key is read.
 */
using Sfs2X.Entities.Data;

public class SFSCampaignReward {

    public class Params
    {
        public const string KEY_PLAYER_TAG_STRING = "u";
        public const string KEY_REWARDTYPE = "type";
        public const string KEY_GOLD_INT = "g";
        public const string KEY_FOOD_INT = "f";
        public const string KEY_DIAMOND_INT = "d";
        public const string KEY_POWER_STONE_INT = "ps";
        public const string KEY_GEMS_INT_MAP = "gems";
        public const string KEY_RECEIVED_BOOL = "received";
        public const string KEY_POINT_INT = "point";
    }

    public SFSCampaignReward(ISFSObject campaignReward)
    {
        this.campaignReward = campaignReward;
    }

    public ISFSObject campaignReward { get; private set; }

    public int diamond
    {
        get { return campaignReward.GetInt(Params.KEY_DIAMOND_INT); }
    }

    public ISFSObject gems
    {
        get { return campaignReward.GetSFSObject(Params.KEY_GEMS_INT_MAP); }
    }

    public int gemType
    {
        get {
            // Uses the first key GetKeys returns and parses it as the gem type, so a non-numeric
            // key throws FormatException; with no keys the result is 0. noGem reads the count
            // under that same first key.
            if (this.gems.GetKeys().Length > 0)
            {
                return int.Parse(this.gems.GetKeys()[0]);
            }
            return 0;
        }
    }

    public int noGem
    {
        get
        {
            if (this.gems.GetKeys().Length > 0)
            {
                return this.gems.GetInt(this.gems.GetKeys()[0]);
            }
            return 0;
        }
    }

    public int gold
    {
        get { return campaignReward.GetInt(Params.KEY_GOLD_INT); }
    }

    public int campaignPoint
    {
        get { return campaignReward.GetInt(Params.KEY_POINT_INT); }
    }

}
