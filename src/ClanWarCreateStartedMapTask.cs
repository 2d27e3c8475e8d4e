/*
 * Builds the map for a pattern whose war has already started, from either the defending or the
 * attacking troop list. As with the pattern-selection map, the owner polls updateMe until the map
 * and land prefabs have loaded, and createMap then runs once. Each slot gets a land widget. A slot
 * becomes a village if its landId is 0 or ClanLandUtil reports that land as won under the
 * "atkland" or "defland" prefix. Otherwise it shows the first troop whose landId matches.
 * cancelTask only marks the task; the map is still built and then destroyed in place of the
 * callback.
 */
using System.Collections.Generic;
using Sfs2X.Entities.Data;
using UnityEngine;
using UnityEngine.Events;

public class ClanWarCreateStartedMapTask : BaseAsyncTask
{
    PrefabDefine prefabDefine;
    PrefabDefine prefabDefineLand;
    int patternId;
    bool isAtk;
    bool isCanceled = false;
    UnityAction callback;
    Transform content;
    public ClanWarCreateStartedMapTask(int patternId, Transform content, bool isAtk, UnityAction callback)
        : base(patternId.ToString())
    {
        this.patternId = patternId;
        this.isAtk = isAtk;
        this.content = content;
        this.callback = callback;
        this.isCanceled = false;
        prefabDefine = PrefabControllerV2.instance.loadPrefab(string.Format("Prefabs/CampaignMap/ClanWar/{0}", this.patternId));
        prefabDefineLand = PrefabControllerV2.instance.loadPrefab(string.Format("Prefabs/CampaignMap/Land/LandUI"));
    }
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
        go.name = patternId.ToString();
        ClanWarMap map = go.GetComponent<ClanWarMap>();
        
        ClanWarLandSlot[] listSlot = go.GetComponentsInChildren<ClanWarLandSlot>();// list dia hinh trên map Scout

        ClanWarTroop troop;
        List<ClanWarTroop> listAllTroopStart;
        // isAtk chooses both the troop list and the prefix that the lands use to register for and
        // look up campaign updates.
        if (isAtk == false)
        {
            listAllTroopStart = ClanWarController.instance.defTroops;
        }
        else
        {
            listAllTroopStart = ClanWarController.instance.atkTroops;
        }
        GameObject goLand;
        ClanWarLand landcomponent;
        string prefix = isAtk ? "atkland" : "defland";
        for (int i = 0; i < listSlot.Length; i++)
        {
            goLand = UnityEngine.Object.Instantiate(prefabDefineLand.prefab, listSlot[i].myTransform);
            new SetParentJob(goLand.transform, listSlot[i].myTransform).exe();
            landcomponent = goLand.GetComponent<ClanWarLand>();
            landcomponent.map = map;
            listSlot[i].map = map;
            landcomponent.init(isAtk);
            listSlot[i].init(isAtk);
            map.addLand(landcomponent);
            if (listSlot[i].landId == 0 || ClanLandUtil.isWinLand(listSlot[i].landId, prefix))
            {
                listSlot[i].becomeToVillage();
                landcomponent.setDataVillage();
            }
            else
            {
                // Only the first troop with a matching landId is used. If none matches, the slot
                // is left with no troop and no data on its land widget.
                for (int k = 0; k < listAllTroopStart.Count; k++)
                {
                    troop = listAllTroopStart[k];
                    if (troop.landId == listSlot[i].landId)
                    {
                        listSlot[i].setData(troop, landcomponent);
                        break;
                    }
                }
            }
        }
        // The flag is checked only after the map is built. A cancel therefore takes effect only if
        // it comes before updateMe triggers createMap, and even then the map is created and
        // destroyed.
        if (!isCanceled)
        {
            callback.Invoke();
        }
        else
        {
            UnityEngine.Object.Destroy(go);
        }
    }
    public void cancelTask()
    {
        isCanceled = true;
    }
}
