/*
 * Holds one clan war land entry: its enemy setup at the start and currently, its points, its
 * bonus, and its owning player and clan. It is filled either from raw member data through setInit,
 * which reshapes it with setEnemyData, or from a stored record through setData. toSFSObject writes
 * the same keys that setData reads, so a troop survives a round trip except for playerTag and
 * isDefenceTroop.
 */
using Sfs2X.Entities.Data;
using System;
using System.Collections.Generic;

[Serializable]
public class ClanWarTroop
{
    public ClanWarTroop(ISFSObject data, bool init)
    {
        // init true means data is raw member data from start_clan_war; false means a stored land
        // record.
        if (init)
        {
            setInit(data);
        }
        else
        {
            setData(data);
        }
    }
    public ISFSObject startTroopObject { get; private set; }

    public ISFSObject troopObject { get; private set; }

    public ISFSObject bonusObject { get; private set; }

    public int point { get; private set; }
    public int startPoint { get; private set; }
    public int landId { get; private set; }

    public int landType { get; private set; }

    public int campaignId { get; private set; }

    public string landName { get; private set; }

    public int landLevel { get; private set; }

    public string playerTag { get; private set; }

    public string clanTag { get; private set; }

    public bool isDefenceTroop { get; private set; }

    public void setInit(ISFSObject data)
    {
        // clanTag comes from the local clan, not from data; landId, landType, campaignId and
        // startPoint keep their defaults until setMoreDataAsLand.
        clanTag = ClanManager.instance.getClanTag();
        startTroopObject = setEnemyData(data);
        // Copied through JSON, so later changes to troopObject leave startTroopObject unchanged.
        troopObject = SFSObject.NewFromJsonData(startTroopObject.ToJson());
        landName = data.GetUtfString("name");
        landLevel = data.GetInt("level");
        point = 0;
        bonusObject = SFSObject.NewInstance();
        playerTag = data.GetUtfString("u");
    }

    public void setData(ISFSObject data)
    {
        clanTag = data.GetUtfString("ts");
        // start_enemy, enemy and bonus are JSON strings in the record and are parsed into new
        // objects here.
        startTroopObject = SFSObject.NewFromJsonData(data.GetUtfString("start_enemy"));
        troopObject = SFSObject.NewFromJsonData(data.GetUtfString("enemy"));
        landName = data.GetUtfString("name");
        landLevel = data.GetInt("level");
        point = data.GetInt("point");
        startPoint = data.GetInt("start_point");
        campaignId = data.GetInt("cam_id");
        landId = data.GetInt("land_id");
        landType = data.GetInt("land_type");
        bonusObject = SFSObject.NewFromJsonData(data.GetUtfString("bonus"));
    }

    public void setMoreDataAsLand(ClanWarLandSlot land, int patternId, int landPoint)
    {
        this.landId = land.landId;
        this.landType = (int)land.landType;
        this.campaignId = patternId;
        this.startPoint = landPoint;
    }

    /// <summary>
    /// Builds the enemy object from raw member data: unit ids below 5000 stay in unit, ids from
    /// 5000 to 5999 move to building with value 1000000000 and set isDefenceTroop, and ids of 6000
    /// or more move to building with value 1. It works on a JSON copy, so the caller's data is not
    /// changed.
    /// </summary>
    private ISFSObject setEnemyData(ISFSObject data)
    {
        ISFSObject o = SFSObject.NewInstance();
        ISFSObject troopByClient = SFSObject.NewFromJsonData(data.ToJson());

        ISFSObject unit = troopByClient.GetSFSObject("unit");
        ISFSObject myBuilding = SFSObject.NewInstance();
        if (!troopByClient.IsNull("unit") && unit.GetKeys().Length > 0)
        {
            string[] lstKey = unit.GetKeys();
            isDefenceTroop = false;
            foreach (string key in lstKey)
            {
                // Every unit key must be numeric, since int.Parse throws FormatException
                // otherwise; the keys were taken before the loop, so removing them from unit does
                // not disturb the iteration.
                int keyInt = int.Parse(key);
                if (keyInt >= 6000)
                {
                    myBuilding.PutInt(key, 1);
                    unit.RemoveElement(key);
                }
                else if (keyInt >= 5000)
                {
                    myBuilding.PutInt(key, 1000000000);
                    isDefenceTroop = true;
                    unit.RemoveElement(key);
                }
            }
            o.PutSFSObject("unit", unit);
        }
        else
        {
            o.PutSFSObject("unit", SFSObject.NewInstance());
        }
        if (myBuilding.GetKeys().Length > 0)
        {
            o.PutSFSObject("building", myBuilding);
        }
        ISFSObject heroOfPlayer = SFSObject.NewInstance();
        string[] keys2 = troopByClient.GetKeys();

        foreach (string key in keys2)
        {
            // u, level, name, unit and runes are handled elsewhere; every other key is treated as
            // hero data.
            if ("u".Equals(key) || "level".Equals(key) || "name".Equals(key))
            {
                continue;
            }
            else if ("unit".Equals(key))
            {
                continue;
            }
            else if ("runes".Equals(key))
            {
                continue;
            }
            if (troopByClient.GetData(key).Type == (int)SFSDataType.INT_ARRAY ||
                troopByClient.GetData(key).Type == (int)SFSDataType.SFS_ARRAY)
            {
                heroOfPlayer.PutIntArray(key, troopByClient.GetIntArray(key));
            }
            else
            {
                // A level object is flattened by joining each key with its int value and parsing
                // the text, so key 3 with value 12 becomes 312; int.Parse throws OverflowException
                // if the joined digits exceed int range.
                List<int> levelHero = new List<int>();
                ISFSObject byLevelHero = troopByClient.GetSFSObject(key);
                string[] kLevel = byLevelHero.GetKeys();
                string lvKey = string.Empty;
                string lvKeyResult = string.Empty;
                for (int jL = 0; jL < kLevel.Length; jL++)
                {
                    lvKey = kLevel[jL];
                    lvKeyResult = lvKey + byLevelHero.GetInt(lvKey);
                    levelHero.Add(int.Parse(lvKeyResult));
                }
                heroOfPlayer.PutIntArray(key, levelHero.ToArray());
            }
        }
        if (heroOfPlayer.GetKeys().Length > 0)
        {
            o.PutSFSObject("hero", heroOfPlayer);
        }

        // handel rune
        ISFSObject runes = troopByClient.GetSFSObject("runes");
        if (!troopByClient.IsNull("runes") && runes.GetKeys().Length > 0)
        {
            // The object returned by RuneManager.prepareRuneCanUse replaces runes, and each of its
            // entries has GameUtils.hourToMilliseconds(24) added to its expire time; if nothing is
            // returned, the runes key is left out.
            runes = RuneManager.prepareRuneCanUse(runes);
            if (runes.GetKeys().Length > 0)
            {
                ISFSObject rune;
                long expireTime;
                string[] keyRunes = runes.GetKeys();
                foreach (string key in keyRunes)
                {
                    rune = runes.GetSFSObject(key);
                    expireTime = rune.GetLong(GameDefine.Rune.R_EXPIRE_TIME_LONG);
                    expireTime += GameUtils.hourToMilliseconds(24);
                    rune.PutLong(GameDefine.Rune.R_EXPIRE_TIME_LONG, expireTime);
                }
                o.PutSFSObject("runes", runes);
            }
        }
        return o;
    }

    public ISFSObject toSFSObject()
    {
        ISFSObject o = SFSObject.NewInstance();
        o.PutUtfString("ts", this.clanTag);
        o.PutInt("cam_id", this.campaignId);
        o.PutInt("land_id", this.landId);
        o.PutInt("land_type", this.landType);
        o.PutInt("level", this.landLevel);
        o.PutUtfString("name", this.landName);
        o.PutUtfString("bonus", this.bonusObject.ToJson());
        o.PutUtfString("enemy", this.troopObject.ToJson());
        o.PutUtfString("start_enemy", this.startTroopObject.ToJson());
        o.PutInt("point", this.point);
        o.PutInt("start_point", this.startPoint);
        return o;
    }
}
