/*
 * Tower info dialog data. getTower binds the building and its TowerV2 view, and the prefab path is
 * keyed by the building id. The first row's right cell shows base damage plus the ranged bonus
 * from active defense runes whose definition lists this building's id.
 */
using System;
using System.Linq;
using UnityEngine;

public class TowerInfoDialogAdapter : BaseInfoDialogAdapter
{
	/// <summary>
	/// TowerV2 view of b, or null when the building is not a tower.
	/// </summary>
	public TowerV2 t;
	public BuildingV2 b;
	
	/// <summary>
	/// Must run before the other overrides, because b and t start as null. getInfoLine1Right always
	/// calls t.getDamage, so it throws when t is null.
	/// </summary>
	public virtual void getTower (BuildingV2 b)
	{
		this.b = b;
		t = b as TowerV2;
	}
	
	public override string getBuildingPrefabPath ()
	{
		// The level folder is fixed at 1, so id 3 gives "Prefabs/Buildings/Tower/3/1/UI_Tower_3"
		// at every level.
		return String.Format("Prefabs/Buildings/Tower/{0}/{1}/UI_Tower_{0}", b.id, 1);
	}
	
	public override string getInfoLine1Right ()
	{
		float rangedBonus = 0f;
		Sfs2X.Entities.Data.ISFSObject activingRune = RuntimeCenterData.myDefenseRunes;
		string[] arrRuneKey = activingRune.GetKeys();
		Sfs2X.Entities.Data.ISFSObject currentActivingRune = null;
		for (int i = 0; i < arrRuneKey.Length; i++)
		{
			currentActivingRune = activingRune.GetSFSObject(arrRuneKey[i]);
			
			long expireTime = currentActivingRune.GetLong(GameDefine.Rune.R_EXPIRE_TIME_LONG);
			// A rune whose expiry is at or before the server time adds nothing.
			if (expireTime > SmartFoxConnection.serverTime)
			{
				int runeType = currentActivingRune.GetInt(GameDefine.Rune.R_TYPE_INT);
				Sfs2X.Entities.Data.ISFSObject rune = RuntimeCenterData.RUNE_LIST.GetSFSObject(runeType.ToString());
				int[] arr_building = rune.GetIntArray("unit_type");
				
				// The definition is used only for its unit_type filter; the percent is read from
				// the active entry through RuneManager.
				if (arr_building.Contains(b.id))
				{
					rune = RuneManager.getPercentStatsFromRunes(activingRune.GetSFSObject(arrRuneKey[i]));
					// Each rune's bonus is the base damage times its percent. With damage 100 and
					// two runes at 0.1 and 0.2, rangedBonus is 10 + 20 = 30.
					rangedBonus += t.getDamage(false) * rune.GetFloat("ranged_atk_percent");
				}
			}
		}
		
		// With no bonus only the damage is shown. Otherwise, damage 100 and bonus 30 give " 100
		// <color=#29FF00FF>+30</color>", including the leading space.
		if (rangedBonus == 0)
			return t.getDamage(false).ToString();
		else
			return String.Format(" {0} <color=#29FF00FF>+{1}</color>", t.getDamage(false).ToString(), rangedBonus.ToString());
	}
}
