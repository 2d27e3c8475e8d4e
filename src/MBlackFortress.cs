/*
 * Wraps one black fortress record from SmartFox in an ISFSObject, with a getter for each field
 * that reads the object on every access. Utils.toDic turns a container of nested records into a
 * dictionary keyed by each record's "id". The record is set only by the constructor, because its
 * setter is private.
 */
using System.Collections.Generic;
using Sfs2X.Entities.Data;
using UnityEngine;

public class MBlackFortress
{
    public class Utils
    {
        public static Dictionary<int, MBlackFortress> toDic(ISFSObject obj)
        {
            var rs = new Dictionary<int, MBlackFortress>();
            var keys = obj.GetKeys();
            foreach (var item in keys)
            {
                var obj1 = obj.GetSFSObject(item);
                var mBuilding = new MBlackFortress(obj1);

                // Keyed by the "id" field, not by the container's key. A repeated id makes
                // Dictionary.Add throw.
                rs.Add(mBuilding.blackFortressId, mBuilding);
            }

            return rs;
        }
    }

    public class Params
    {
        /// <summary>
        /// Key names that match the strings the getters below read. The suffix shows the value type
        /// stored under each key.
        /// </summary>
        public const string KEY_ID_INT = "id";
        public const string KEY_REQUIRE_HQ_INT = "hq";
        public const string KEY_UNLOCK_ITEM_TYPE_INT = "unlock_item_type";
        public const string KEY_UNLOCK_ITEM_ID_INT = "unlock_item_id";
        public const string KEY_UNLOCK_ITEM_NAME_STRING = "unlock_item_name";
        public const string KEY_UNLOCK_LAND_TYPE_INT = "unlock_land_type";
        public const string KEY_UNLOCK_LAND_IMAGE_STRING = "unlock_land_img";
        public const string KEY_ARMY_ID_INT = "army_id";
        public const string KEY_REWARD_SFSOBJECT = "reward";
    }

    public MBlackFortress(ISFSObject bf)
    {
        blackFortress = bf;
    }

    /// <summary>
    /// The private setter means the wrapped record can only be set once, in the constructor.
    /// </summary>
    public ISFSObject blackFortress { get; private set; }

    public int blackFortressId
    {
        get
        {
            return blackFortress.GetInt("id");
        }
    }

    public int hq
    {
        get
        {
            // Headquarters level that the record lists under "hq".
            return blackFortress.GetInt("hq");
        }
    }

    public int unlockItemType
    {
        get
        {
            return blackFortress.GetInt("unlock_item_type");
        }
    }

    public int unlockItemId
    {
        get
        {
            return blackFortress.GetInt("unlock_item_id");
        }
    }

    public string unlockItemName
    {
        get
        {
            return blackFortress.GetUtfString("unlock_item_name");
        }
    }

    public string unlockLandImageName
    {
        get
        {
            return blackFortress.GetUtfString("unlock_land_img");
        }
    }

    /// <summary>
    /// Only the unlock land type is checked for presence, so callers can test
    /// containsUnlockLandType before reading unlockLandType.
    /// </summary>
    public bool containsUnlockLandType
    {
        get
        {
            return blackFortress.ContainsKey("unlock_land_type");
        }
    }

    public int unlockLandType
    {
        get
        {
            return blackFortress.GetInt("unlock_land_type");
        }
    }

    public int armyId
    {
        get
        {
            return blackFortress.GetInt("army_id");
        }
    }

    public ISFSObject reward
    {
        get
        {
            // Returns the nested reward object as is, without copying or parsing it.
            return blackFortress.GetSFSObject("reward");
        }
    }
}
