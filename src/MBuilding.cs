/*
 * Wraps one building record received as an SFS object and exposes its fields as typed integer
 * properties. Each getter reads the wrapped object on every access, so nothing is cached.
 * Utils.toDic turns a container object whose values are building records into a map keyed by each
 * record's own id, and addRange merges two such maps. Params holds the key strings that the
 * getters pass to the object. Because building has a public setter, replacing it changes what
 * every getter returns from then on.
 */
using System.Collections.Generic;
using Sfs2X.Entities.Data;

public class MBuilding
{

    public MBuilding(ISFSObject building)
    {

        this.building = building;
    }

    /// <summary>
    /// Every getter reads through this object on each call, so it must be set before any property
    /// is read.
    /// </summary>
    public ISFSObject building { get; set; }

    #region getters
    public int id
    {
        get
        {
            return building.GetInt(Params.KEY_BUILDING_ID_INT);
        }
    }
    public int level
    {
        get
        {
            return building.GetInt(Params.KEY_LEVEL_INT);
        }
    }
    public int goldCost
    {
        get
        {
            return building.GetInt(Params.KEY_GOLD_COST_INT);
        }
    }
    public int buildTime
    {
        get
        {
            return building.GetInt(Params.KEY_BUILD_TIME_INT);
        }
    }
    public int xp
    {
        get { return building.GetInt(Params.KEY_MORE_XP_INT); }
    }

    public int capacity
    {
        get
        {
            return building.GetInt(Params.KEY_CAPACITY_INT);
        }
    }

    public int hqFoodCapacity
    {
        get
        {
            return building.GetInt(Params.KEY_FOOD_VAULT_INT);
        }
    }

    public int productionRatePerHour
    {
        get
        {
            return building.GetInt(Params.KEY_PRODUCTION_RATE_INT);
        }
    }

    public int hqLevelReqire
    {
        get
        {
            return building.GetInt(Params.HQ_REQ_INT);
        }
    }

    public int userLvelRequire
    {
        get
        {
            return building.GetInt(Params.LV_USER_REQ_INT);
        }
    }

    public int forgeMaxItemRare
    {
        get
        {
            return building.GetInt(Params.KEY_FORGE_MAX_ITEM_RARE);
        }
    }

    public int forgeMaxItemLevel
    {
        get
        {
            return building.GetInt(Params.KEY_FORGE_MAX_ITEM_LEVEL);
        }
    }
    #endregion
    #region Utils
    public class Utils {
        /// <summary>
        /// The container's own keys are used only to fetch the records and are then dropped. The
        /// map key comes from each record's id field, so two records sharing an id make
        /// Dictionary.Add throw ArgumentException.
        /// </summary>
        public static Dictionary<int, MBuilding> toDic(ISFSObject obj)
        {
            Dictionary<int, MBuilding> buildingMap = new Dictionary<int, MBuilding>();
            string[] keys = obj.GetKeys();
            foreach (string key in keys) {
                MBuilding mBuilding = new MBuilding(obj.GetSFSObject(key));
                buildingMap.Add(mBuilding.id, mBuilding);
            }
            return buildingMap;
        }

        /// <summary>
        /// Copies each entry into toDic with Add, so a key already present in toDic throws
        /// ArgumentException partway through. Entries copied before that point stay in toDic.
        /// </summary>
        public static void addRange(Dictionary<int, MBuilding> fromDic, Dictionary<int, MBuilding> toDic)
        {
            foreach (KeyValuePair<int, MBuilding> item in fromDic) {
                toDic.Add(item.Key, item.Value);
            }
        }
    }
    #endregion
    #region Params
    public class Params
    {
        public const string KEY_BUILDING_ID_INT = "id";
        public const string KEY_LEVEL_INT = "lv";
        public const string KEY_GOLD_COST_INT = "gold_cost";
        public const string KEY_BUILD_TIME_INT = "build_time";
        public const string KEY_MORE_XP_INT = "xp";
        public const string KEY_CAPACITY_INT = "capacity";
        public const string KEY_FOOD_VAULT_INT = "food_vault";
        public const string KEY_PRODUCTION_RATE_INT = "production_rate";
        public const string HQ_REQ_INT = "hq_req";
        public const string LV_USER_REQ_INT = "lv_user_req";
        public const string KEY_FORGE_MAX_ITEM_RARE = "item_rare";
        public const string KEY_FORGE_MAX_ITEM_LEVEL = "item_lv";
    }
    #endregion
}
