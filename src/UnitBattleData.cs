using System.Collections.Generic;
using System.Linq;
using Sfs2X.Entities.Data;

/// <summary>
/// The player's own side of a battle, built from the player's state: troops of the warships
/// (attack) or camps (defence), heroes of the altars, defence buildings and spells.
/// </summary>
public class UnitBattleData
{
    /// <summary>
    /// Attack troops, unit id to count: each warship's unit with what is left of its load.
    /// </summary>
    public static ISFSObject getLeft()
    {
        ISFSObject units = SFSObject.NewInstance();
        for (int armyType = (int)ArmyType.Infantry; armyType <= (int)ArmyType.Cavalry; armyType++)
        {
            int unitId = UnitManager.instance.getUsingUnitID(BuildingManager.getBuildingIDByArmyType(armyType, true));
            if (unitId > 0)
            {
                int count = UnitManager.instance.getCurrentTotalUnitByUnitType(UnitManager.getType(unitId));
                if (count > 0)
                {
                    units.PutInt(unitId.ToString(), count);
                }
            }
        }
        return units;
    }

    /// <summary>
    /// Defence troops, unit id to count: each camp's unit at the camp's capacity.
    /// </summary>
    public static ISFSObject getRight()
    {
        ISFSObject units = SFSObject.NewInstance();
        for (int armyType = (int)ArmyType.Infantry; armyType <= (int)ArmyType.Cavalry; armyType++)
        {
            int unitId = UnitManager.instance.getUsingUnitID(BuildingManager.getBuildingIDByArmyType(armyType, false));
            if (unitId > 0)
            {
                int count = UnitTotal.get(unitId, false);
                if (count > 0)
                {
                    units.PutInt(unitId.ToString(), count);
                }
            }
        }
        return units;
    }

    /// <summary>
    /// The gate and tower in use, as battle ids with level (gate 52 at level 3 gives 5203).
    /// </summary>
    public static int[] getDefBuildingIDs()
    {
        List<int> ids = new List<int>();
        foreach (int buildingId in SmartFoxConnection.getIns().userUse.defBuildingUseMap.Values)
        {
            int level = BuildingManager.getLv(buildingId);
            if (level > 0)
            {
                ids.Add(UnitManager.getID(buildingId, level));
            }
        }
        return ids.ToArray();
    }

    /// <summary>
    /// Hero id to its item ids, for each hero standing on an altar.
    /// </summary>
    public static ISFSObject getHeroes()
    {
        ISFSObject heroes = SFSObject.NewInstance();
        Dictionary<int, SFSHero> userHeroes = SmartFoxConnection.getIns().userHeroes;
        foreach (int heroId in SmartFoxConnection.getIns().userUse.heroUseMap.Values)
        {
            if (userHeroes.ContainsKey(heroId))
            {
                int[] items = userHeroes[heroId].collapseItemIdMap.OrderBy(item => item.Key).Select(item => item.Value).ToArray();
                heroes.PutIntArray(heroId.ToString(), items);
            }
        }
        return heroes;
    }

    /// <summary>
    /// spell_capacity is the gunship's (111) capacity; spell_list the player's spells with level.
    /// Empty when the player has no spell or no gunship.
    /// </summary>
    public static ISFSObject getSpell()
    {
        ISFSObject spell = SFSObject.NewInstance();
        int gunshipLevel = BuildingManager.getLv(111);
        Dictionary<int, SFSSpell> userSpells = SmartFoxConnection.getIns().userSpells;
        if (gunshipLevel > 0 && userSpells.Count > 0)
        {
            spell.PutInt("spell_capacity", BuildingManager.getBuildingMasterData(111, gunshipLevel).GetInt("capacity"));
            spell.PutIntArray("spell_list", userSpells.Values.Select(s => s.spellIdWithLevel).ToArray());
        }
        return spell;
    }
}
