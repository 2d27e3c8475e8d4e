/*
 * The tower starts with id -1 and takes its data from the first player building of type 6. Unlock
 * data of that type is also adopted while the tower is still unset. Setting data records its level
 * in the shared gate and tower table and loads the current and next tower config, which the stat
 * getters read. Changing towers reloads the new tower's player data and sprite.
 */
using UnityEngine;
using Sfs2X.Entities.Data;

public class TowerV2 : BuildingV2
{
    protected ISFSObject myCustomData;
    protected ISFSObject myNextLevelData;
    public TowerV2(Transform parent)
        : base(-1, parent)
    {
        width = 4.34f;
    }
    public override void initData()
    {
        ISFSObject d = RuntimeCenterData.myBuildingData;
        string[] k = d.GetKeys();
        int len = 0;
        int type = 0;
        ISFSObject o = null;
        // Stops at the first type 6 building; with none found, no data is set.
        for (int i = 0; i < k.Length; i++)
        {
            o = d.GetSFSObject(k[i]);
            len = o.GetInt("bi");
            type = BuildingManager.getBuildingType(len);
            if (type == 6)
            {
                setData(o);
                break;
            }
        }
    }

    protected override void onSetData(ISFSObject data)
    {
        ISFSObject bg = BuildingManager.instance.myGateTowerData.GetSFSObject(id.ToString());
        bg.PutInt("bl", level);
        // Keys join id and level, e.g. id 21 at level 4 reads 2104 and the next level 2105.
        myCustomData = RuntimeCenterData.TOWER.GetSFSObject((id * 100 + level).ToString());
        myNextLevelData = RuntimeCenterData.TOWER.GetSFSObject((id * 100 + level + 1).ToString());
    }

    public int getDamage(bool nextLevel = false)
    {
        if (nextLevel)
            return myNextLevelData.GetInt("ranged_atk");
        return myCustomData.GetInt("ranged_atk");
    }

    public int getGainDamage()
    {
        return getDamage(true) - getDamage();
    }

    public int getNoBullet(bool nextLevel = false)
    {
        if (nextLevel)
            return myNextLevelData.GetInt("num");
        return myCustomData.GetInt("num");
    }

    public int getGainNoBullet()
    {
        return getNoBullet(true) - getNoBullet();
    }

    public decimal getRadius(bool nextLevel = false)
    {
        string vStr;
        // The raw radius value is turned into text and parsed as a decimal, so getGainRadius
        // subtracts decimals, e.g. 4.5 and 5 give 0.5.
        if (nextLevel)
            vStr = myNextLevelData.GetData("radius").Data.ToString();
        else
            vStr = myCustomData.GetData("radius").Data.ToString();
        decimal val = decimal.Parse(vStr);
        return val;
    }
    
    public decimal getGainRadius()
    {
        return getRadius(true) - getRadius();
    }

    public override void clientChangeTower(int oldTowerId, int newTowerId)
    {
        b.showBoxCollider(false);
        b.showFXLoading(0f);
    }

    public override void serverChangeTower(int oldTowerId, int newTowerId)
    {
        ISFSObject datab = RuntimeCenterData.myBuildingData.GetSFSObject(newTowerId.ToString());
        setData(datab);
        if (b != null)
        {
            loadSprite(true);
        }
    }

    public override void unlock(ISFSObject data)
    {
        int bi = data.GetInt("bi");
        int type = BuildingManager.getBuildingType(bi);
        // Data is adopted only for a type 6 building and only while id is still below zero, as it
        // is after construction.
        if (type == 6 && id < 0)
        {
            setData(data);
        }
    }
}
