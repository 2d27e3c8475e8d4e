/*
 * Builds a campaign map preview once two prefabs have loaded. The constructor requests the map
 * prefab for the pattern id and the shared land UI prefab. updateMe is polled every frame by its
 * owner, and once both prefabs are non-null, createMap places the map under content. It then puts
 * a land UI on every land slot, registers each land with the CampaignMap, and marks land 0 as the
 * village and every other land as empty. The callback runs last, after all lands exist.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;

public class CampaignCreateMapTask : BaseAsyncTask
{
    private PrefabDefine prefabDefine;
    private PrefabDefine prefabDefineLand;
    private int patternId;
    private Sfs2X.Entities.Data.ISFSObject mapPoints;
    private Transform content;
    private UnityAction callback;

    /// <summary>
    /// task create map from CampaignPattern data
    /// </summary>
    public CampaignCreateMapTask(int patternId, Transform content, UnityAction callback) : base(patternId.ToString())
    {
        this.patternId = patternId;
        this.content = content;
        this.callback = callback;
        //load map handler
        prefabDefine = PrefabControllerV2.instance.loadPrefab(string.Format("Prefabs/CampaignMap/CampaignWar/{0}", this.patternId), true);
        //load Land Handler
        prefabDefineLand = PrefabControllerV2.instance.loadPrefab(string.Format("Prefabs/CampaignMap/Land/{0}", "CampaignLandUI"), true);
    }

    public override void updateMe()
    {
        // isFinished stops a second map from being built if the owner keeps calling updateMe after
        // both prefabs have arrived.
        if (prefabDefine.prefab != null && prefabDefineLand.prefab != null && !isFinished)
        {
            isFinished = true;

            createMap();
        }
    }

    private void createMap()
    {
        //instantiate Map handler
        GameObject mapCampaign = UnityEngine.Object.Instantiate(prefabDefine.prefab);
        new SetParentJob(mapCampaign.transform, content, false, false).exe();
        // The map is named after the pattern id because the owner later finds it with
        // contentMap.Find on that id.
        mapCampaign.name = patternId.ToString();

        CampaignMap map = mapCampaign.GetComponent<CampaignMap>();

        //get all land
        List<CampaignLandSlot> landSlots = new List<CampaignLandSlot>(mapCampaign.GetComponentsInChildren<CampaignLandSlot>());
        for (int i = 0; i < landSlots.Count; i++)
        {
            landSlots[i].map = map;
            GameObject landUI = UnityEngine.Object.Instantiate(prefabDefineLand.prefab);
            new SetParentJob(landUI.transform, landSlots[i].myTransform, false, false).exe();
            CampaignLand landHandler = landUI.GetComponent<CampaignLand>();
            landHandler.map = map;
            map.addLand(landHandler);

            landHandler.init();

            // CampaignLandSlot.Awake parses the slot's object name into landId, so the slot named
            // 0 becomes the village and every other slot is set to no data.
            if (landSlots[i].landId == 0)
            {
                landHandler.setDataVillage();
            }
            else
            {
                landHandler.setDataNONE();
            }
        }

        callback();
    }
}
