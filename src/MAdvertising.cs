/*
 * Wraps one advertising record from SmartFox in an ISFSObject, read on demand. Utils.toDic indexes
 * the records by their "id" field, and ToString returns the raw record as JSON.
 */
using System.Collections.Generic;
using Sfs2X.Entities.Data;
using UnityEngine;

public class MAdvertising
{
    public class Utils
    {
        public static Dictionary<int, MAdvertising> toDic(ISFSObject obj)
        {
            var rs = new Dictionary<int, MAdvertising>();
            var keys = obj.GetKeys();
            foreach (var item in keys)
            {
                var obj1 = obj.GetSFSObject(item);
                var mBuilding = new MAdvertising(obj1);

                // Keyed by userLevel, which reads the record's "id" field. A repeated id makes
                // Dictionary.Add throw.
                rs.Add(mBuilding.userLevel, mBuilding);
            }

            return rs;
        }
    }

    public class Params
    {
        /// <summary>
        /// Key names that match the strings the getters below read.
        /// </summary>
        public const string KEY_ID_INT = "id";
        public const string KEY_INTERVAL_INT = "interval";
        public const string KEY_REWARD_SFSOBJECT = "reward";
        /// <summary>
        /// The "r_2" key backs the reward2 getter.
        /// </summary>
        public const string KEY_REWARD2_SFSOBJECT = "r_2";
        public const string KEY_WORLDMAP_REWARD_SFSOBJECT = "worldmap";
    }

    public MAdvertising(ISFSObject advertising)
    {
        this.advertising = advertising;
    }

    public ISFSObject advertising { get; set; }

    int userLevel
    {
        get
        {
            return advertising.GetInt("id");
        }
    }

    int interval
    {
        get
        {
            return advertising.GetInt("interval");
        }
    }

    ISFSObject reward
    {
        get
        {
            return advertising.GetSFSObject("reward");
        }
    }

    ISFSObject reward2
    {
        get
        {
            return advertising.GetSFSObject("r_2");
        }
    }

    ISFSObject worldMapReward
    {
        get
        {
            return advertising.GetSFSObject("worldmap");
        }
    }

    /// <summary>
    /// Serialises the whole wrapped record, including fields that have no getter.
    /// </summary>
    public override string ToString()
    {
        return advertising.ToJson();
    }
}
