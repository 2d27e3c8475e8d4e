using UnityEngine;

/// <summary>
/// Shows the running clan war: the clan's own defence map and, once an enemy is found, the enemy's
/// map to attack.
/// </summary>
public class StartedClanWarController : MonoBehaviour
{
    public Transform defMapContent;
    public Transform atkMapContent;
    public Transform loadingPanel;

    private ClanWarCreateStartedMapTask taskCreateDefMap;
    private ClanWarCreateStartedMapTask taskCreateAtkMap;

    void OnEnable()
    {
        loadingPanel.gameObject.SetActive(true);
        int defId = ClanWarController.instance.clanwar_id;
        taskCreateDefMap = new ClanWarCreateStartedMapTask(defId, defMapContent, false, () => loadingPanel.gameObject.SetActive(false));
        if (ClanWarController.instance.isFoundEnemy)
        {
            taskCreateAtkMap = new ClanWarCreateStartedMapTask(ClanWarController.instance.oponent_clanwar_id, atkMapContent, true, () => { });
        }
    }

    /// <summary>
    /// The scout popup lets go of the maps before they are destroyed.
    /// </summary>
    void OnDisable()
    {
        taskCreateDefMap = null;
        taskCreateAtkMap = null;
        if (CampaignScoutLandPopup.instance != null)
        {
            CampaignScoutLandPopup.instance.detachMap();
        }
        destroyMap(defMapContent);
        destroyMap(atkMapContent);
    }

    private void destroyMap(Transform content)
    {
        for (int i = 0; i < content.childCount; i++)
        {
            Destroy(content.GetChild(i).gameObject);
        }
    }

    void Update()
    {
        if (taskCreateDefMap != null)
        {
            taskCreateDefMap.updateMe();
        }
        if (taskCreateAtkMap != null)
        {
            taskCreateAtkMap.updateMe();
        }
    }
}
