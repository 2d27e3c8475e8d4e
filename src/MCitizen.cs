/*
 * Wraps citizen records keyed by id, each holding a two-value range, and picks a random citizen
 * count for a headquarters level from the matching master-data record.
 */
using System.Collections.Generic;
using Sfs2X.Entities.Data;
using UnityEngine;
public class MCitizen {

	public MCitizen(ISFSObject citizen)
	{
		this.citizen = citizen;
	}

	public ISFSObject citizen {get;private set;}
	public int id {get{return citizen.GetInt(Params.KEY_ID_INT);}}
	public int[] valueRange {get{return citizen.GetIntArray(Params.KEY_VALUE_RANGE);}}
	#region Utils

	public class Utils {
		public static Dictionary<int, MCitizen> toDic(ISFSObject obj)
		{
			Dictionary<int, MCitizen> retCitizenDic = new Dictionary<int, MCitizen>();
			string[] keys = obj.GetKeys();
			foreach (string key in keys) {
				MCitizen mCitizen = new MCitizen(obj.GetSFSObject(key));
				retCitizenDic.Add(mCitizen.id, mCitizen);
			}
			return retCitizenDic;
		}

		/// <summary>
		/// Unity's integer Random.Range excludes its maximum, so a range of [3, 6] gives 3, 4 or 5,
		/// and equal bounds return that value. The value array needs at least two elements.
		/// </summary>
		public static int resolveNumberOfCitizen(int hqLevel)
		{
			MCitizen citizen = MasterDataController.instance.citizenDatas[hqLevel];
			int[] valueRange = citizen.valueRange;

			return Random.Range(valueRange[0], valueRange[1]);
		}
	}



	#endregion
	#region Params

	public class Params
	{
		public const string KEY_ID_INT = "id";
		public const string KEY_VALUE_RANGE = "value";
	}
	#endregion
}
