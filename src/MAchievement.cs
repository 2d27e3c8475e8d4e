/*
 * Wraps one achievement record received from SmartFox in an ISFSObject. The getters read fields
 * from that object on each access, so nothing is copied out. Utils.toDic builds a dictionary keyed
 * by achievement id from a container whose every key holds one nested achievement object.
 */
using System.Collections.Generic;
using Sfs2X.Entities.Data;
using UnityEngine;

public class MAchievement
{
    public class Utils
    {
        public static Dictionary<int, MAchievement> toDic(ISFSObject obj)
        {
            // Dictionary.Add throws ArgumentException if two records share an id, so the whole
            // conversion fails on a duplicate.
            var rs = new Dictionary<int, MAchievement>();
            var keys = obj.GetKeys();
            foreach (var item in keys)
            {
                // The container's key is used only to reach the nested object; the dictionary key
                // comes from that object's "id" field.
                var obj1 = obj.GetSFSObject(item);
                var mAch = new MAchievement(obj1);

                rs.Add(mAch.achievemenId, mAch);
            }

            return rs;
        }
    }

    public class Params
    {
        /// <summary>
        /// Key names for the record's fields; the getters below use the same strings directly.
        /// </summary>
        public const string KEY_ACHIEVEMENT_ID_INT = "id";
        public const string KEY_NAME = "name";
        public const string KEY_TYPE = "type";
        public const string KEY_COMPLETE = "complete";
        public const string KEY_REWARD = "reward";
        public const string KEY_DESC = "desc";
    }

    public MAchievement(ISFSObject achievement)
    {
        this.achievement = achievement;
    }

    public ISFSObject achievement { get; set; }

    public int achievemenId
    {
        get
        {
            return achievement.GetInt("id");
        }
    }

    public string name
    {
        get
        {
            return achievement.GetUtfString("name");
        }
    }

    public string type
    {
        get
        {
            return achievement.GetUtfString("type");
        }
    }

    /// <summary>
    /// The complete, reward and desc arrays are read straight from the record each time they are
    /// accessed.
    /// </summary>
    public int[] complete
    {
        get
        {
            return achievement.GetIntArray("complete");
        }
    }

    public int[] reward
    {
        get
        {
            return achievement.GetIntArray("reward");
        }
    }

    public string[] desc
    {
        get
        {
            return achievement.GetUtfStringArray("desc");
        }
    }
}
