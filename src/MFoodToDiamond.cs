/*
 * Wraps food-to-diamond conversion records, each giving a diamond-per-food rate for one user
 * level, and builds a map from user level to record.
 */
using System.Collections.Generic;
using Sfs2X.Entities.Data;

public class MFoodToDiamond {

	public MFoodToDiamond(ISFSObject food2Diamond)
	{
		this.food2Diamond = food2Diamond;
	}


	public ISFSObject food2Diamond {
		get;
		private set;
	}

	public int userLevel {
		get{ return food2Diamond.GetInt(Params.KEY_LEVEL_ID_INT);}
	}

	public float diamondPerFood {
		get{return food2Diamond.GetFloat(Params.KEY_DIAMOND_PER_FOOD_FLOAT);}
	}


    public class Utils {
        /// <summary>
        /// The map key is the record's id field, read as userLevel. A repeated level makes Add
        /// throw ArgumentException, and the container's own keys are not kept.
        /// </summary>
        public static Dictionary<int, MFoodToDiamond> toDic(ISFSObject obj)
        {
            Dictionary<int, MFoodToDiamond> retMap = new Dictionary<int, MFoodToDiamond>();
            string[] keys = obj.GetKeys();
            foreach (string key in keys) {
                MFoodToDiamond model = new MFoodToDiamond(obj.GetSFSObject(key));
                retMap.Add(model.userLevel, model);
            }
            return retMap;
        }
    }

    public class Params
    {
        public const string KEY_LEVEL_ID_INT = "id";
        public const string KEY_DIAMOND_PER_FOOD_FLOAT = "diamond_per_food";
    }
}
