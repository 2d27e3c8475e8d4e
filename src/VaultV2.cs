/*
 * A vault with id 711 first loads its data through the base initData. If none is found, it
 * searches the build limits for HQ levels 1 up to the current HQ level for an entry keyed 711. The
 * first level that has one gives the vault the player's existing record, or a new level 0 record
 * that is added to the shared building data. Its getters read gold, material, power stone and
 * ticket amounts from the current or next level config.
 */
using UnityEngine;
using Sfs2X.Entities.Data;
using System;

public class VaultV2 : BuildingV2
{
    protected ISFSObject myCustomData;
    protected ISFSObject myNextLevelData;

    public VaultV2(Transform parent)
        : base(711, parent)
    {
        width = 5;
    }

    public override void initData()
    {
        base.initData();
        if(data == null)
            initDataFromBuildLimit();
    }

    void initDataFromBuildLimit()
    {
        int hqLV = BuildingManager.instance.hqLevel;
        ISFSObject cfgBldLimit = null;
        string[] keys = null;
        string key = string.Empty;
        ISFSObject data = null;
        // If no level up to hqLevel lists 711, data stays null.
        for (int i = 1; i <= hqLV; i++)
        {
            cfgBldLimit = RuntimeCenterData.BUILD_LIMIT.GetSFSObject(i.ToString());
            keys = cfgBldLimit.GetKeys();
            for (int j = 0; j < keys.Length; j++)
            {
                key = keys[j];
                if (key.Equals(711.ToString()))
                {
                    createDataVault(key);
                    return;
                }
            }
        }
    }

    void createDataVault(string key)
    {
        ISFSObject data;
        ISFSObject myBuildingData = RuntimeCenterData.myBuildingData;
        if(myBuildingData.ContainsKey(key))
        {
            data = myBuildingData.GetSFSObject(key);
        }
        else
        {
            data = SFSObject.NewInstance();
            data.PutInt("bi", 711);
            data.PutInt("bl", 0);
            // Stored in the shared building data so later lookups by key 711 find this record.
            RuntimeCenterData.myBuildingData.PutSFSObject(711.ToString(), data);
        }
        setData(data);
    }

    public int getGoldVault(bool nextLevel = false)
    {
        if (nextLevel)
            return nextLevelData.GetInt("gold_vault");
        return customData.GetInt("gold_vault");
    }

    public int getGainGoldVault()
    {
        return getGoldVault(true) - getGoldVault(false);
    }

    public int getMaterialVault(bool nextLevel = false)
    {
        if (nextLevel)
            return nextLevelData.GetInt("material_vault");
        return customData.GetInt("material_vault");
    }

    public int getGainMaterialVault()
    {
        return getMaterialVault(true) - getMaterialVault(false);
    }

    public int getPowerStoneVault(bool nextLevel = false)
    {
        if (nextLevel)
            return nextLevelData.GetInt("power_stone_vault");
        return customData.GetInt("power_stone_vault");
    }

    public int getGainPowerStoneVault()
    {
        return getPowerStoneVault(true) - getPowerStoneVault(false);
    }

    public int getTicketVault(bool nextLevel = false)
    {
        // Logs both the current and next ticket values on every call, so both config objects are
        // read whatever nextLevel is.
        Debug.LogErrorFormat("ticketVault {0} - {1}", customData.GetInt("ticket_vault"), nextLevelData.GetInt("ticket_vault"));
        if (nextLevel)
            return nextLevelData.GetInt("ticket_vault");
        return customData.GetInt("ticket_vault");
    }

    public int getGainTicketVault()
    {
        return getTicketVault(true) - getTicketVault(false);
    }
}
