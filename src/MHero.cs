/*
 * Wraps hero master records, exposing id, name and type through typed getters, and builds a map
 * keyed by hero id from a container of records.
 */
using System.Collections.Generic;
using Sfs2X.Entities.Data;
using UnityEngine;

public class MHero {

	public MHero(ISFSObject hero)
	{
		this.hero = hero;
	}

	public ISFSObject hero {get;private set;}

	public int heroId {
		get{return hero.GetInt(Params.KEY_HERO_ID);}
	}

	public string heroName {
        get { return hero.GetUtfString(Params.KEY_NAME); }
	}

    public int heroType
    {
        get { return hero.GetInt(Params.KEY_HERO_TYPE); }
    }

    #region Utils

    public class Utils {

		/// <summary>
		/// Keys each hero by the heroId read from its record, dropping the container's own keys. A
		/// duplicate hero id makes Add throw ArgumentException.
		/// </summary>
		public static Dictionary<int, MHero> toDic(ISFSObject obj)
		{
			Dictionary<int, MHero> heroMap = new Dictionary<int, MHero>();
			string[] keys = obj.GetKeys();
			foreach (string key in keys) {
				MHero mHero = new MHero(obj.GetSFSObject(key));
				heroMap.Add(mHero.heroId, mHero);
			}
			return heroMap;

		
		}
		
	}
    #endregion
    #region Params
    public class Params
    {
        public const string KEY_HERO_ID = "id";
        public const string KEY_NAME = "name";
        public const string KEY_DIAMOND_COST = "diamond_cost";
        public const string KEY_SKILL_ID_INT = "skill_id";
        public const string KEY_HERO_SIZE = "hero_size";

        public const string KEY_HERO_TYPE = "hero_type";
    }
    #endregion
}
