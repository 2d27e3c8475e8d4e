/*
 * Builds the map of a campaign already under way, using the same poll-then-build path as the
 * preview task. The constructor requests the map and land UI prefabs, and updateMe builds the map
 * once both have loaded. The callback fires after every slot has its land. Unlike the preview
 * task, land 0 also turns its slot into the village, which makes its foot images opaque and
 * records their names as roads on the map. The other lands get no data call here.
 */
using UnityEngine;
using UnityEngine.Events;

public class CampaignCreateStartedMapTask : BaseAsyncTask
{
    private PrefabDefine prefabDefine;
    private PrefabDefine prefabDefineLand;
    private int patternId;
    private Transform content;
    private UnityAction callback;

    /// <summary>
    /// task create map from CampaignPattern data
    /// </summary>
    public CampaignCreateStartedMapTask(int patternId, Transform content, UnityAction callback) : base(patternId.ToString())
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
        mapCampaign.name = patternId.ToString();

        CampaignMap map = mapCampaign.GetComponent<CampaignMap>();
        //get all land
        CampaignLandSlot[] landSlots = mapCampaign.GetComponentsInChildren<CampaignLandSlot>();
        for (int i = 0; i < landSlots.Length; i++)
        {
            landSlots[i].map = map;
            GameObject go = UnityEngine.Object.Instantiate(prefabDefineLand.prefab, landSlots[i].myTransform);
            new SetParentJob(go.transform, landSlots[i].myTransform, false, false).exe();
            CampaignLand l = go.GetComponent<CampaignLand>();
            l.map = map;
            // Here init runs before addLand, the opposite order from the preview task.
            l.init();
            map.addLand(l) ;

            if (landSlots[i].landId == 0)
            {
                // The slot's map was set at the top of this loop pass, and becomeToVillage needs
                // it to register road names.
                landSlots[i].becomeToVillage();
                l.setDataVillage();
            }
        }

        callback();
    }
}
