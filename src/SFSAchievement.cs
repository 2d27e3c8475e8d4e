/*
 * Wraps one server achievement record held in an SFS object; each property reads its field from
 * the wrapped object on every access instead of copying it. The nested Utils helper turns an
 * object of nested records into a dictionary keyed by achievement id, and mAchievement joins a
 * record to master data through that same id. Params repeats the wire keys the properties read.
 */
using Sfs2X.Entities.Data;
using System.Collections.Generic;

public class SFSAchievement
{
    public SFSAchievement(ISFSObject achievement)
    {
        this.achievement = achievement;
    }

    public ISFSObject achievement { get; private set; }

    public string playerTag { get { return achievement.GetUtfString("u"); } }
    public int achievementId { get { return achievement.GetInt("i"); } }

    public int currentTotal { get { return achievement.GetInt("currenttotal"); } }
    public int nextIndex { get { return achievement.GetInt("aindex"); } }
    public int diamondReward { get { return achievement.GetInt("reward"); } }
    public MAchievement mAchievement { get { return MasterDataController.instance.achievementDatas[achievementId]; } }



    public class Utils
    {

        public static Dictionary<int, SFSAchievement> toDic(ISFSObject obj)
        {
            Dictionary<int, SFSAchievement> dic = new Dictionary<int, SFSAchievement>();
            string[] keys = obj.GetKeys();
            foreach (string key in keys)
            {
                SFSAchievement achievement = new SFSAchievement(obj.GetSFSObject(key));
                // Dictionary.Add throws on a duplicate key, so two nested records with the same
                // achievement id abort the whole conversion.
                dic.Add(achievement.achievementId, achievement);
            }
            return dic;
        }
    }
    public class Params
    {
        public const string playerTag = "u";
        public const string achievementId = "i";
        public const string currentTotal = "currenttotal";
        public const string nextIndex = "aindex";
        public const string reward = "reward";
    }
}
