/*
 * Wraps one campaign reward record and derives from it per-quota costs, power thresholds and a
 * difficulty rating for a clan. Lookups by quota only recognise 5 and 10, choosing between paired
 * fields such as intel5/intel10 and power5/power10. Two static maps, built once on first access,
 * supply language objects for campaign names (ids 1 to 10) and for the three difficulty levels.
 * Utils.toMap builds the campaign map keyed by each record's id.
 */
using System.Collections.Generic;
using Sfs2X.Entities.Data;
public class MCampaignReward {
    public MCampaignReward(ISFSObject __campaignReward)
    {
        campaignReward = __campaignReward;
    }

    public ISFSObject campaignReward { get;private set; }
    public int campaignId
    {
        get { return campaignReward.GetInt(Params.ID_INT);}
    }
    /// <summary>
    /// Filled on the first read of campaignNameMap and then shared by every instance.
    /// </summary>
    private static Dictionary<int, BaseLanguageAdapter> _campaignNameMap;
	public static Dictionary<int, BaseLanguageAdapter> campaignNameMap {
		get {
            if(_campaignNameMap == null)
            {
                _campaignNameMap = new Dictionary<int, BaseLanguageAdapter>();
                _campaignNameMap[1] = new FirstBloodLanguage();
                _campaignNameMap[2] = new DoubleRushLanguage();
                _campaignNameMap[3] = new FurryForestLanguage();
                _campaignNameMap[4] = new WinterFortressLanguage();
                _campaignNameMap[5] = new ToxicSwampLanguage();
                _campaignNameMap[6] = new IceMountainLanguage();
                _campaignNameMap[7] = new SuddenDeathLanguage();
                _campaignNameMap[8] = new ShadowForestLanguage();
                _campaignNameMap[9] = new MirageDesertLanguage();
                _campaignNameMap[10] = new NightmareSwampLanguage();
            }
            return _campaignNameMap;
		}
	}

	/// <summary>
	/// Indexes campaignNameMap by campaignId, so an id outside 1 to 10 throws KeyNotFoundException.
	/// </summary>
	public string campaignName {
		get {
			return campaignNameMap[campaignId].getText();
		}
	}

    public int intel5
    {
        get { 
            return campaignReward.GetInt(Params.INTEL5_INT); 
        }
    }

    public int intel10
    {
        get { return campaignReward.GetInt(Params.INTEL10_INT); }
    }

    /// <summary>
    /// A quota other than 5 or 10 yields 0 rather than an error.
    /// </summary>
    public int getScrollCost(int campaignQuota) {
        if (campaignQuota == 5) {
            return intel5;
        } else if (campaignQuota == 10) {
            return intel10;
        }
        return 0;
    }

    public int forcePoint {
        get { return campaignReward.GetInt(Params.FORCE_POINT_INT); }
    }

    public int power5
    {
        get { return campaignReward.GetInt(Params.POWER5_INT); }
    }

    public int power10
    {
        get { return campaignReward.GetInt(Params.POWER10_INT); }
    }

    public int getPower(int campaignQuota)
    {
        if (campaignQuota == 5)
        {
            return power5;
        }
        else if (campaignQuota == 10)
        {
            return power10;
        }
        return 0;
    }

    public enum NormalEasyHard {
        Normal,
        Easy,
        Hard
    }

    private static Dictionary<NormalEasyHard, BaseLanguageAdapter> _normalEasyHardLangMap;
    public static Dictionary<NormalEasyHard, BaseLanguageAdapter> normalEasyHardLangMap
    {
        get
        {
            if (_normalEasyHardLangMap == null) {
                _normalEasyHardLangMap = new Dictionary<NormalEasyHard, BaseLanguageAdapter>();
                _normalEasyHardLangMap[NormalEasyHard.Hard] = new HardLanguage();
                _normalEasyHardLangMap[NormalEasyHard.Normal] = new NormalLanguage();
                _normalEasyHardLangMap[NormalEasyHard.Easy] = new EasyLanguage();
            }
            return _normalEasyHardLangMap;
        }
    }

    /// <summary>
    /// Divides clanPower by the power threshold for the quota. With a threshold of 1000, clanPower
    /// 300 gives 0.3 and so Hard, and 600 gives 0.6 and so Normal. 800 gives exactly 0.8, which is
    /// Easy because the bound is exclusive. If getPower returns 0, the float division gives
    /// infinity, or NaN when clanPower is 0. Both fail the two checks, so the result is Easy.
    /// </summary>
    public NormalEasyHard normalEasyHard(int clanPower, int clanQuota)
    {
        int power = this.getPower(clanQuota);
        // The 1.0f factor forces floating-point division; integer division would truncate any
        // clanPower below power to 0.
        float rate = clanPower/(power*1.0f);
        if (rate < 0.5f)
        {
            return global::MCampaignReward.NormalEasyHard.Hard;
        }
        else if (rate < 0.8f)
        {
            return global::MCampaignReward.NormalEasyHard.Normal;
        }
        else
        {
            return global::MCampaignReward.NormalEasyHard.Easy;
        }

    }

    public class Utils {
	    /// <summary>
	    /// Uses the indexer rather than Add, so a later record with a repeated id replaces the
	    /// earlier one instead of throwing.
	    /// </summary>
	    public static Dictionary<int, MCampaignReward> toMap(ISFSObject campaignReward)
        {
            string[] keys = campaignReward.GetKeys();
            Dictionary<int, MCampaignReward> map = new Dictionary<int, MCampaignReward>();
            foreach (string key in keys ){
                ISFSObject sfsObject = campaignReward.GetSFSObject(key);
                MCampaignReward mCampaignReward = new MCampaignReward(sfsObject);
                map[mCampaignReward.campaignId] = mCampaignReward;
            }
            return map;
        }
    }

    public static class Params	{
        public const string ID_INT = "id";
        public const string NAME_STRING = "name";
        public const string INTEL5_INT = "intel5";
        public const string INTEL10_INT = "intel10";
        public const string FORCE_POINT_INT = "force_point";
        public const string POWER5_INT = "power5";
        public const string POWER10_INT = "power10";
    }
}
