/*
 * Marks one land position inside a campaign map prefab and controls how its Foots child looks.
 * Awake caches the transform, finds Foots and parses the object's name as landId, so every slot
 * must be named with a whole number or int.Parse throws. setData dims the foot images to 0.6
 * alpha. becomeToVillage makes them fully opaque and registers each Foots child's name as a road
 * on the assigned map.
 */
using System.Collections.Generic;
using Sfs2X.Entities.Data;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Please attach CampaignLandSlot component onto RectTransform of this Prefab and name it as landId
/// </summary>
public class CampaignLandSlot : MonoBehaviour
{
    //sceneType
    public ClanWarLandType landType;

    public List<EnvironmentBattle> environment;

    [HideInInspector]
    public Transform myTransform;
    private Transform foots;

    public int landId
    {
        get;
        private set;
    }

    private void Awake()
    {
        myTransform = transform;
        foots = myTransform.Find("Foots");
        landId = int.Parse(transform.name);
    }

    public CampaignMap map;

    public void setData(ISFSObject landData, CampaignLand landUI, CampaignMap map)
    {
        this.map = map;
        landUI.setData(landData);
        blurFoot(foots, 0.6f);
    }

    public void becomeToVillage()
    {
        blurFoot(foots, 1);
        refreshRoadLists();
    }

    private void blurFoot(Transform foots, float a)
    {
        if (foots == null)
        {
            return;
        }
        Image[] images = foots.gameObject.GetComponentsInChildren<Image>();
        foreach (Image img in images)
        {
            img.color = new Color(img.color.r, img.color.g, img.color.b, a);
        }
    }

    protected void refreshRoadLists()
    {
        if (foots == null)
        {
            return;
        }
        for (int i = 0; i < foots.childCount; i++)
        {
            // Road names are the names of the Foots children, and CampaignMap.addRoad drops
            // repeats.
            map.addRoad(foots.GetChild(i).name);
        }
    }
}
