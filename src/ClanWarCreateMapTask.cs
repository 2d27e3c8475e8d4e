/*
 * Builds the map for a chosen defence pattern once its map and land prefabs have loaded, then
 * records the troops to submit for it. The constructor starts both prefab loads and reads the
 * pattern's map points; the owner then calls updateMe every frame until both prefabs are ready.
 * createMap then puts one land widget into each slot in landId order, turns landId 0 slots into
 * villages, and hands each other slot the next troop from a provider. It then rebuilds
 * ClanWarController.troopsSubmitPattern and invokes the callback.
 */
using Sfs2X.Entities.Data;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;

public class ClanWarCreateMapTask : BaseAsyncTask
{
    PrefabDefine prefabDefine;
    PrefabDefine prefabDefineLand;
    List<ClanWarLandSlot> listlands = new List<ClanWarLandSlot>();
    int patternId;
    ISFSObject mapPoints;
    Transform content;
    UnityAction callback;
    public ClanWarCreateMapTask(int patternId, Transform content, UnityAction callback)
        : base(patternId.ToString())
    {
        this.patternId = patternId;
        this.content = content;
        this.callback = callback;
        prefabDefine = PrefabControllerV2.instance.loadPrefab(string.Format("Prefabs/CampaignMap/ClanWar/{0}", this.patternId));
        prefabDefineLand = PrefabControllerV2.instance.loadPrefab(string.Format("Prefabs/CampaignMap/Land/LandUI"));
        mapPoints = ClanWarController.instance.getMapPoints(this.patternId);
    }
    /// <summary>
    /// Polled by the owner each frame. isFinished is set before createMap runs, so the map is built
    /// once only, even if polling goes on.
    /// </summary>
    public override void updateMe()
    {
        if (prefabDefine.prefab != null &&
            prefabDefineLand.prefab != null &&
            isFinished == false)
        {
            isFinished = true;
            createMap();
        }
    }
    private void createMap()
    {
        var go = UnityEngine.Object.Instantiate(prefabDefine.prefab);
        new SetParentJob(go.transform, content).exe();
        // The owner finds the map again with contentMap.Find(patternId.ToString()), so this name
        // must match.
        go.name = patternId.ToString();
        ClanWarMap map = go.GetComponent<ClanWarMap>();
        List<ClanWarLandSlot> listSlot = new List<ClanWarLandSlot>(go.GetComponentsInChildren<ClanWarLandSlot>());

        // Slots are sorted by ascending landId, so slots named 3, 1, 2 take troops from the
        // provider in the order 1, 2, 3.
        listSlot.Sort(ClanWarLandSlotSort.getIns());

        ClanWarTroop troop;
        GameObject goLand;
        ClanWarLand landcomponent;
        ClanWarTroopProvider provider = new ClanWarTroopProvider(ClanWarController.instance.troopsUsedInPattern);
        int iLandPoint = 0;
        string[] arr = mapPoints.GetKeys();
        for (int i = 0; i < listSlot.Count; i++)
        {
            goLand = UnityEngine.Object.Instantiate(prefabDefineLand.prefab);
            // The land reads its landId from its parent's name in init, so it must sit under the
            // slot before init is called.
            new SetParentJob(goLand.transform, listSlot[i].myTransform).exe();
            landcomponent = goLand.GetComponent<ClanWarLand>();
            landcomponent.map = map;
            listSlot[i].map = map;
            landcomponent.init(false);
            listSlot[i].init(false);
            map.addLand(landcomponent);
            // A slot with landId 0 gets no troop and no land point.
            if (listSlot[i].landId == 0)
            {
                listSlot[i].becomeToVillage();
                landcomponent.setDataVillage();
            }
            else
            {
                // Every map-point entry is scanned with no early exit, so if more than one entry
                // matches this landId, the last one's land_point is used.
                for (int k = 0; k < arr.Length; k++)
                {
                    ISFSObject obj = mapPoints.GetSFSObject(arr[k]);
                    if (obj.GetInt("id") == listSlot[i].landId)
                    {
                        iLandPoint = obj.GetInt("land_point");
                    }
                }
                troop = provider.pop();
                troop.setMoreDataAsLand(listSlot[i], patternId, iLandPoint);
                listSlot[i].setData(troop, landcomponent);
                listlands.Add(listSlot[i]);
            }
        }
        // The list is cleared first so that only the non-village slots of this map, in sorted
        // order, are left for submission.
        ClanWarController.instance.troopsSubmitPattern.Clear();
        for (int i = 0; i < listlands.Count; i++)
        {
            ClanWarController.instance.troopsSubmitPattern.Add(listlands[i].troop);
        }
        callback.Invoke();
    }
}
