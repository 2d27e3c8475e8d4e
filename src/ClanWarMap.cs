/*
 * Keeps a map's land widgets and the road names opened on it, each without duplicates. Clicking a
 * land calls notifyOnClickLandHandler to deselect all lands before the clicked one selects itself.
 * Road names collected from village slots are passed to the scout popup.
 */
using System.Collections.Generic;
using UnityEngine;

public class ClanWarMap : MonoBehaviour
{
    private List<ClanWarLand> listLand = new List<ClanWarLand>();
    public List<string> roadList = new List<string>();
    public void addRoad(string landid)
    {
        if(roadList.Contains(landid))
        {
            return;
        }
        roadList.Add(landid);
    }
    public void addLand(ClanWarLand land)
    {
        if(listLand.Contains(land))
        {
            return;
        }
        listLand.Add(land);
    }
    public void notifyOnClickLandHandler(ClanWarLand land)
    {
        for (int i = 0; i < listLand.Count; i++)
        {
            listLand[i].Selected(false);
        }
    }
}
