/*
 * Wraps one spell master record with its level, attack, upgrade time and cost, xp and power, and
 * builds a map keyed by the record's id field read as spellIdWithLevel.
 */
using System.Collections.Generic;
using Sfs2X.Entities.Data;

public class MSpell {
	
	public MSpell(ISFSObject spell)
	{
		this.spell = spell;
	}

	public ISFSObject spell {get; private set;}

	public int spellIdWithLevel {
        get { return spell.GetInt(Params.KEY_SPELL_ID_WITH_LEVEL_INT); }
	}

	public int level {
        get { return spell.GetInt(Params.KEY_LEVEL_INT); }
	}

	public int atk {
        get { return spell.GetInt(Params.KEY_ATK_INT); }
	}

	public int upTime {
        get { return spell.GetInt(Params.KEY_UP_TIME_INT); }
	}

	public int upCost {
        get { return spell.GetInt(Params.KEY_UP_COST_INT); }
	}

	public int moreXP {
        get { return spell.GetInt(Params.KEY_MORE_XP_INT); }
	}

	public int power {
        get { return spell.GetInt(Params.KEY_POWER_INT); }
	}

	#region Utils

	public class Utils {
		/// <summary>
		/// The container's own keys only fetch the records and are not kept. A repeated
		/// spellIdWithLevel makes Add throw ArgumentException.
		/// </summary>
		public static Dictionary<int, MSpell> toDic(ISFSObject obj) {
			Dictionary<int, MSpell> spellMap = new Dictionary<int, MSpell>();
			string[] keys = obj.GetKeys();
			foreach (string key in keys) {
				MSpell mSpell = new MSpell(obj.GetSFSObject(key));
				spellMap.Add(mSpell.spellIdWithLevel, mSpell);
			}
			return spellMap;

		}		
	}
    #endregion
    #region Params
    public class Params
    {
        public const string KEY_SPELL_ID_WITH_LEVEL_INT = "id";
        public const string KEY_LEVEL_INT = "lv";
        public const string KEY_ATK_INT = "atk";
        public const string KEY_UP_TIME_INT = "up_time";
        public const string KEY_UP_COST_INT = "up_cost";
        public const string KEY_MORE_XP_INT = "xp";
        public const string KEY_POWER_INT = "power";
    }
    #endregion


}
