/*
 * Holds the lands and road names of one campaign map. addLand and addRoad ignore repeats, so
 * adding the same land or name again leaves the lists unchanged.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// to control campaign map
/// </summary>
public class CampaignMap : MonoBehaviour
{
    private List<CampaignLand> listLand = new List<CampaignLand>();

    [HideInInspector]
    public List<string> roadList = new List<string>();

    public void addRoad(string landid)
    {
        if (roadList.Contains(landid))
        {
            return;
        }
        roadList.Add(landid);
    }

    public void addLand(CampaignLand land)
    {
        if (listLand.Contains(land))
        {
            return;
        }
        listLand.Add(land);
    }

    /// <summary>
    /// to turn all lands be not selected
    /// </summary>
    public void notifyOnClickLandHandler(CampaignLand land)
    {
        // Every registered land, the clicked one included, is set to unselected.
        for (int i = 0; i < listLand.Count; i++)
        {
            listLand[i].Selected(false);
        }
    }
}
