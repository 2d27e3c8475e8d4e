/*
 * Each spawn loads a prefab from Resources, instantiates it, fills the UnitV2 fields, then calls
 * setUnitInfo with data from the current battle adapter. Every unit spawned is also kept in
 * unitPool, and resetUnitPool destroys all of them. Troops take their data by unit id; heroes take
 * it by hero id, together with their item records.
 */
using System.Collections.Generic;
using Sfs2X.Entities.Data;
using UnityEngine;

/// <summary>
/// Creates the battle's troops and heroes from battle data and keeps them until resetUnitPool.
/// Troops use "Prefabs/Creep/{type*100 (+50 elite)}/{Blue|Red}{same}", heroes
/// "Prefabs/Hero/Hero{id}/Hero{id}".
/// </summary>
public class UnitSpawnController : MonoBehaviour
{
    /// <summary>
    /// Holds every unit made by spawnUnit or spawnHero, troops and heroes alike; only resetUnitPool
    /// empties it.
    /// </summary>
    private List<UnitV2> unitPool = new List<UnitV2>();

    /// <summary>
    /// Looked up on each use from the BattleTurnController singleton, so it always reflects the
    /// battle data that controller holds at that moment.
    /// </summary>
    private IBattleAdapter battleAdapter
    {
        get { return BattleTurnController.getIns().battleDataAdapter; }
    }

    /// <summary>
    /// units maps unit id to count. Ids with no unit data are skipped, so the list can come back
    /// shorter than asked.
    /// </summary>
    public void spawnUnits(ISFSObject units, UnitSide side, ref List<UnitV2> unitList)
    {
        // Colour depends on whether the side equals the battle's blue side, not on the side value
        // itself, so either UnitSide can get blue prefabs.
        bool isBlueUnit = side == this.battleAdapter.blueSide;
        string[] keys = units.GetKeys();
        for (int i = 0; i < keys.Length; i++)
        {
            // Keys are unit ids written as strings; int.Parse throws on a key that is not a
            // number.
            int unitId = int.Parse(keys[i]);
            int count = units.GetInt(keys[i]);
            for (int j = 0; j < count; j++)
            {
                // The index is the caller's list count, so names keep counting across calls that
                // share the list: with 3 units already in it, the next name ends in _3.
                UnitV2 unit = this.spawnUnit(unitId, side, unitList.Count, isBlueUnit);
                if (unit == null)
                {
                    // The data is looked up by id, so once it is missing the rest of this count
                    // would fail as well; the outer loop still goes on to the next key.
                    break;
                }
                unitList.Add(unit);
            }
        }
    }

    /// <summary>
    /// A level above 50 is the elite form (e.g. 1253 is elite 1203).
    /// </summary>
    public UnitV2 spawnUnit(int unitId, UnitSide side, int index, bool isBlueUnit)
    {
        ISFSObject unitInfo = this.battleAdapter.getUnitData(unitId);
        if (unitInfo == null)
        {
            Debug.LogErrorFormat("UnitSpawnController - unit data == null for {0}", unitId);
            return null;
        }
        int unitType = UnitManager.getType(unitId);
        int level = UnitManager.getLv(unitId);
        bool isElite = level > 50;
        // Only the type, the elite offset of 50 or 0, and the colour reach the path; the level
        // does not, so every level of one type and tier shares a prefab.
        string path = ResourceManager.Prefabs.Units.getUnitPrefabPath(unitType, false, isElite ? 50 : 0, isBlueUnit);
        // Resources.Load gives null for a missing path, and Instantiate then throws.
        GameObject go = GameObject.Instantiate(Resources.Load<GameObject>(path));
        go.name = unitId + "_" + index;
        UnitV2 unit = go.GetComponent<UnitV2>();
        unit.myTransform = unit.transform;
        // init runs before any field is set here, and setUnitInfo runs only after all of them.
        unit.init();
        unit.unitId = unitId;
        unit.unitTypeId = unitType;
        unit.level = level;
        unit.isElite = isElite;
        unit.unitClass = UnitClass.Unit;
        unit.armyType = UnitManager.armyTypeOf(unitId);
        unit.unitSide = side;
        unit.setUnitInfo(unitInfo, null);
        this.unitPool.Add(unit);
        return unit;
    }

    public List<UnitV2> spawnHeros(ISFSObject heroes, UnitSide side)
    {
        List<UnitV2> heroList = new List<UnitV2>();
        string[] keys = heroes.GetKeys();
        for (int i = 0; i < keys.Length; i++)
        {
            // Each key's int array is one hero's item ids; the key itself is never read.
            heroList.Add(this.spawnHero(heroes.GetIntArray(keys[i]), side, heroList.Count));
        }
        return heroList;
    }

    /// <summary>
    /// heroData holds the hero's item ids; an item id starts with the hero id (GameUtils.getHeroID).
    /// </summary>
    public UnitV2 spawnHero(int[] heroData, UnitSide side, int index)
    {
        // The hero id comes from the first item id only, so an empty array throws here.
        int heroId = HeroManager.getHeroID(heroData[0].ToString());
        GameObject go = GameObject.Instantiate(Resources.Load<GameObject>("Prefabs/Hero/Hero" + heroId + "/Hero" + heroId));
        go.name = heroId + "_" + index;
        UnitV2 unit = go.GetComponent<UnitV2>();
        unit.myTransform = unit.transform;
        unit.init();
        unit.unitId = heroId;
        unit.unitTypeId = heroId;
        unit.unitClass = UnitClass.Hero;
        unit.armyType = UnitManager.cast2ArmyTypeFromInt(HeroManager.getArmyType(heroId));
        unit.unitSide = side;

        List<UnitItem> items = new List<UnitItem>();
        for (int i = 0; i < heroData.Length; i++)
        {
            // Item ids with no record in the item table are left out, so the list can be shorter
            // than heroData.
            ISFSObject item = RuntimeCenterData.ITEM.GetSFSObject(heroData[i].ToString());
            if (item != null)
            {
                items.Add(new UnitItem(item));
            }
        }
        // Heroes get their stats from getHeroData together with their items; troops pass null for
        // the items.
        unit.setUnitInfo(this.battleAdapter.getHeroData(heroId), items);
        this.unitPool.Add(unit);
        return unit;
    }

    public void resetUnitPool()
    {
        for (int i = 0; i < this.unitPool.Count; i++)
        {
            // In Unity, a unit whose GameObject is already destroyed compares equal to null, so it
            // is skipped; Clear then drops every entry.
            if (this.unitPool[i] != null)
            {
                GameObject.Destroy(this.unitPool[i].gameObject);
            }
        }
        this.unitPool.Clear();
    }
}
