/*
 * Builds the info dialog for a wall gate whose health, armor and magic barrier carry bonuses from
 * active defense runes. getGate must run before any getter, because it sets b and g and sums the
 * bonuses. A getter prints the base stat alone when its bonus is zero, or else the base plus a
 * colored bonus.
 */
using UnityEngine;
using System.Linq;
using Sfs2X.Entities.Data;

public class WallInfoDialogAdapter : BaseInfoDialogAdapter
{
	public  BuildingV2 b;
	public  GateV2 g;
	private float hpBonus;
	private float armorBonus;
	private float damMaBonus;

	public virtual void  getGate (BuildingV2 b)
	{
		this.b = b;
		g = b as GateV2;

		ISFSObject defenseRune = RuntimeCenterData.myDefenseRunes;
		string[] ids = defenseRune.GetKeys ();

		ISFSObject runeInfo = null;
		long expireTime;
		int type;

		// Skips runes that have expired by server time, and runes whose RUNE_LIST definition,
		// keyed by type as a string, lacks this building's id in unit_type.
		for (int i = 0; i < ids.Length; i++)
		{
			runeInfo = defenseRune.GetSFSObject (ids[i]);
			expireTime = runeInfo.GetLong (GameDefine.Rune.R_EXPIRE_TIME_LONG);
			if (expireTime > SmartFoxConnection.serverTime) {
				type = runeInfo.GetInt(GameDefine.Rune.R_TYPE_INT);
				runeInfo = RuntimeCenterData.RUNE_LIST.GetSFSObject (type.ToString ());
				if (runeInfo.GetIntArray("unit_type").Contains(b.id))
				{
					runeInfo = RuneManager.getPercentStatsFromRunes(defenseRune.GetSFSObject (ids[i]));
					// Armor percent is added as is, so 2.7 adds 2.7.
					armorBonus += runeInfo.GetFloat ("armor_percent");
					// The health bonus is absolute: base health 1000 with hp_percent 0.1 adds 100.
					hpBonus += g.getHealth (false) * runeInfo.GetFloat ("hp_percent");
					damMaBonus += runeInfo.GetFloat ("magical_damage_barrier_percent");
				}
			}
		}
	}

	public override string getBuildingPrefabPath ()
	{
		// The building id fills both slots: id 5 gives Prefabs/Buildings/Gate/5/UI_Gate_5.
		return string.Format ("Prefabs/Buildings/Gate/{0}/UI_Gate_{0}", b.id);
	}

    public override string getInfoLine1Center()
    {
        return "&h;";
    }

    public override string getInfoLine1Right()
	{		
		if(hpBonus ==0)
			return  g.getHealth(false) + "";
		
		return string.Format("{0} <color=#29FF00FF>+{1}</color>", g.getHealth(false), hpBonus);
	}

    public override string getInfoLine1Left()
    {
        return new Left1GateInfoHealth().getText();
    }

    public string getArmorString()
	{		
		if(armorBonus ==0)
			return  g.getArmor(false) + "";
		
		return string.Format("{0} <color=#29FF00FF>+{1}</color>", g.getArmor(false), armorBonus);
	}

	public string getMagicBarrierString()
	{
		if(damMaBonus ==0)
			return GameUtils.formatNumber( g.getMagicDamageBarrier(false) );
		
		return string.Format("{0} <color=#29FF00FF>+{1}</color>", GameUtils.formatNumber( g.getMagicDamageBarrier(false) ), damMaBonus);
	}

}
