/*
 * The gate starts with id -1 and takes its real data from the first player building of type 5.
 * Setting data writes its level into the shared gate and tower table. It also loads this level's
 * and the next level's gate config, which the stat getters read instead of the base config.
 * Changing gates swaps in the new gate's player data and reloads the sprite.
 */
using UnityEngine;
using Sfs2X.Entities.Data;

public class GateV2 : BuildingV2
{
    protected ISFSObject myCustomData;
    protected ISFSObject myNextLevelData;
    public GateV2(Transform parent)
        : base(-1, parent)
    {
        width = 6;
    }
    public override void initData()
    {
        ISFSObject d = RuntimeCenterData.myBuildingData;
        string[] k = d.GetKeys();
        int len = 0;
        int type = 0;
        ISFSObject o = null;
        // Keys are visited in the order GetKeys returns and the loop stops at the first match;
        // with no match, no data is set.
        for (int i = 0; i < k.Length; i++)
        {
            o = d.GetSFSObject(k[i]);
            len = o.GetInt("bi");
            type = BuildingManager.getBuildingType(len);
            if (type == 5)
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
        // Config keys join id and level, e.g. id 12 at level 3 reads 1203 and its next level 1204.
        myCustomData = RuntimeCenterData.GATE.GetSFSObject((id * 100 + level).ToString());
        myNextLevelData = RuntimeCenterData.GATE.GetSFSObject((id * 100 + level + 1).ToString());
    }

    public int getHealth(bool nextLevel = false)
    {
        if (nextLevel)
            return myNextLevelData.GetInt("hp");
        return myCustomData.GetInt("hp");
    }

    public int getGainHealth()
    {
        // Gain is next minus current, e.g. 1200 and 1500 hp give 300.
        return getHealth(true) - getHealth();
    }

    public int getArmor(bool nextLevel = false)
    {
        if (nextLevel)
            return myNextLevelData.GetInt("armor");
        return myCustomData.GetInt("armor");
    }

    public int getGainArmor()
    {
        return getArmor(true) - getArmor();
    }

    public int getMagicDamageBarrier(bool nextLevel = false)
    {
        if (nextLevel)
            return myNextLevelData.GetInt("magic_damage_barrier");
        return myCustomData.GetInt("magic_damage_barrier");
    }

    public int getGainMagicDamageBarrier()
    {
        return getMagicDamageBarrier(true) - getMagicDamageBarrier();
    }

    public int getMeleeAtk(bool nextLevel = false)
    {
        if (nextLevel)
            return myNextLevelData.GetInt("melee_atk");
        return myCustomData.GetInt("melee_atk");
    }

    public int getGainMeleeAtk()
    {
        return getMeleeAtk(true) - getMeleeAtk();
    }

    public override void clientChangeGate(int oldGateId, int newGateId)
    {
        // Hides the collider and shows a loading effect while the change request is pending.
        b.showBoxCollider(false);
        b.showFXLoading(0f);
    }

    public override void serverChangeGate(int oldGateId, int newGateId)
    {
        ISFSObject datab = RuntimeCenterData.myBuildingData.GetSFSObject(newGateId.ToString());
        setData(datab);
        if (b != null)
        {
            loadSprite(true);
        }
    }
}
