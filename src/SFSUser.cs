/*
 * A typed read-only view over a user object from the SmartFox server. Each property reads its
 * field from the wrapped ISFSObject on every access, using a short key from Params, so nothing is
 * cached and reads reflect the object's current contents. Two values are derived rather than read
 * directly: level from xp, and clanRoleEnum from clanRole. Utils turns server arrays into plain
 * lists, or into lists sorted ascending by vp or xp that keep ties. Params is also used by other
 * wrappers for the player-tag key.
 */
using System.Collections.Generic;
using Sfs2X.Entities.Data;

public class SFSUser
{

    /// <summary>
    /// Held by reference; the wrapper only reads it and never writes to it.
    /// </summary>
    private ISFSObject userObj;

    public SFSUser(ISFSObject userObj)
    {
        this.userObj = userObj;
    }

    public string playerTag { get { return userObj.GetUtfString(Params.KEY_PLAYER_TAG_STRING); } }
    public string nickname { get { return userObj.GetUtfString(Params.KEY_NICKNAME_STRING); } }
    /// <summary>
    /// When a key is absent, what happens comes from the SmartFox getters, not from this class.
    /// </summary>
    public int diamond { get { return userObj.GetInt(Params.KEY_DIAMOND_INT); } }
    public int gold { get { return userObj.GetInt(Params.KEY_GOLD_INT); } }
    public int goldQuota { get { return userObj.GetInt(Params.KEY_GOLD_QUOTA_INT); } }
    public int food { get { return userObj.GetInt(Params.KEY_FOOD_INT); } }
    public int foodQuota { get { return userObj.GetInt(Params.KEY_FOOD_QUOTA_INT); } }
    public int powerStone { get { return userObj.GetInt(Params.KEY_POWER_STONE_INT); } }
    public ISFSObject materials { get { return userObj.GetSFSObject(Params.KEY_MATERIALS_MAP); } }
    public ISFSObject gems { get { return userObj.GetSFSObject(Params.KEY_GEMS_MAP); } }
    public int ticket { get { return userObj.GetInt(Params.KEY_TICKET_INT); } }
    public int vp { get { return userObj.GetInt(Params.KEY_VP_INT); } }
    public int xp { get { return userObj.GetInt(Params.KEY_XP_INT); } }
    /// <summary>
    /// Recomputed from xp on every read, so it follows xp changes in the wrapped object.
    /// </summary>
    public int level { get { return GameUtils.resolveUserLevel(xp); } }

    public bool hasFire { get { return userObj.GetBool(Params.KEY_HAS_FIRE_BOOL); } }
    public int wmRedundant { get { return userObj.GetInt(Params.KEY_WM_REDUNDANT_INT); } }

    // Clan Params

    public string clanTag { get { return userObj.GetUtfString(Params.KEY_CLAN_TAG_STRING); } }
    public int clanRole { get { return userObj.GetInt(Params.KEY_CLAN_ROLE_INT); } }
    /// <summary>
    /// The raw role number is converted through ClanRoleUtils.clanRoleMap, so every role number the
    /// server sends needs an entry there.
    /// </summary>
    public ClanRole clanRoleEnum { get { return ClanRoleUtils.clanRoleMap[clanRole]; } }
    public int getClanCampaignTurn { get { return userObj.GetInt(Params.KEY_CAMPAIGN_TURN_INT); } }

    public long onlineTime { get { return userObj.GetLong(Params.KEY_ONLINE_TIME_LONG); } }
    public bool isOnline { get { return userObj.GetBool(Params.KEY_IS_ONLINE_BOOL); } }
    public long builderEndTime { get { return userObj.GetLong(Params.KEY_TWO_BUILDER_END_TIME_LONG); } }

    // PROMOTE CODE

    public string promotionCode { get { return userObj.GetUtfString(Params.KEY_MY_PROMOTION_CODE_STRING); } }
    public long receiveCodeTime { get { return userObj.GetLong(Params.KEY_CLAIM_PROMOTION_CODE_TIME_LONG); } }
    public long createTime { get { return userObj.GetLong(Params.KEY_CREATE_TIME_LONG); } }


    public class Utils
    {
        
        /// <summary>
        /// One wrapper per element in array order; an empty array gives an empty list.
        /// </summary>
        public static List<SFSUser> toList(ISFSArray array)
        {
            List<SFSUser> sfsUsers = new List<SFSUser>();
            for (int i = 0; i < array.Count; i++)
            {
                SFSUser sfsUser = new SFSUser(array.GetSFSObject(i));
                sfsUsers.Add(sfsUser);
            }
            return sfsUsers;
        }


        /// <summary>
        /// Keyed by vp, so ascending order puts the lowest score first. Players with equal vp are
        /// all kept.
        /// </summary>
        public static SortedList<int, SFSUser> toVPSortedList(ISFSArray array)
        {
            SortedList<int, SFSUser> sfsUsers = new SortedList<int, SFSUser>(new DuplicateKeyComparer<int>());
            for (int i = 0; i < array.Count; i++)
            {
                SFSUser sfsUser = new SFSUser(array.GetSFSObject(i));
                // For example, vp values 30, 10 and 30 give keys 10, 30, 30, with all three users
                // kept.
                sfsUsers.Add(sfsUser.vp, sfsUser);
            }
            return sfsUsers;
        }

        /// <summary>
        /// Same as the vp list but keyed by xp; players with equal xp are all kept.
        /// </summary>
        public static SortedList<int, SFSUser> toXPSortedList(ISFSArray array)
        {
            SortedList<int, SFSUser> sfsUsers = new SortedList<int, SFSUser>(new DuplicateKeyComparer<int>());
            for (int i = 0; i < array.Count; i++)
            {
                SFSUser sfsUser = new SFSUser(array.GetSFSObject(i));
                // Ties work as in the vp list: xp 50, 50 keeps both users.
                sfsUsers.Add(sfsUser.xp, sfsUser);
            }
            return sfsUsers;
        }

        /// <summary>
        /// Never reports keys equal, so a sorted list or dictionary keeps every entry of an equal key.
        /// </summary>
        public class DuplicateKeyComparer<T> : IComparer<T> where T : System.IComparable<T>
        {
            /// <summary>
            /// Compare(5, 5) returns 1 rather than 0, so SortedList.Add never sees a duplicate and
            /// never throws for one. For the same reason, key lookups such as ContainsKey,
            /// IndexOfKey or the key indexer never match, so entries must be read by index or by
            /// enumeration.
            /// </summary>
            public int Compare(T x, T y)
            {
                int result = x.CompareTo(y);
                return result == 0 ? 1 : result;
            }
        }
    }

    public class Params
    {
        /// <summary>
        /// The field names in the server object. Each name's suffix gives the value type stored
        /// under it, and the matching property reads it with that getter, for example GetLong for a
        /// LONG key.
        /// </summary>
        public const string KEY_PLAYER_TAG_STRING = "u"; //index:0
        public const string KEY_NICKNAME_STRING = "n"; //index:1
        public const string KEY_DIAMOND_INT = "d"; //index:2
        public const string KEY_GOLD_INT = "g"; //index:3
        public const string KEY_GOLD_QUOTA_INT = "gq";   //index:4
        public const string KEY_FOOD_INT = "f"; //index:5 
        public const string KEY_FOOD_QUOTA_INT = "fq";    //index:6
        public const string KEY_POWER_STONE_INT = "ps"; //index:7
        public const string KEY_MATERIALS_MAP = "materials";    //index:8

        public const string KEY_GEMS_MAP = "gems"; //index:9
        public const string KEY_TICKET_INT = "t"; //index:10
        public const string KEY_VP_INT = "vp"; //index:11
        public const string KEY_XP_INT = "xp"; //index:12
        public const string KEY_HAS_FIRE_BOOL = "has_fire"; // index:13
        public const string KEY_WM_REDUNDANT_INT = "wmredundant"; //index 14

        //CLAN params
        public const string KEY_CLAN_TAG_STRING = "ts";
        public const string KEY_CLAN_ROLE_INT = "mrole";
        public const string KEY_CAMPAIGN_TURN_INT = "mturn";

        public const string KEY_ONLINE_TIME_LONG = "ot";
        public const string KEY_IS_ONLINE_BOOL = "is_online";
        public const string KEY_VIEW_ADS_TIME_LONG = "ads";
        public const string KEY_TWO_BUILDER_END_TIME_LONG = "builder";

        //PROMOTION params
        public const string KEY_MY_PROMOTION_CODE_STRING = "p_code";
        public const string KEY_CLAIM_PROMOTION_CODE_TIME_LONG = "r_code";

        public const string KEY_CREATE_TIME_LONG = "c_t";
    }
}
