/*
 * Marks one land position on a map prefab. Its landId comes from the GameObject's name, and the
 * "Foots" child holds its road images. A map task gives it a troop through setData, which also
 * fills the land widget, or turns it into a village through becomeToVillage. On attack maps
 * becoming a village also adds the foot children's names to the map's road list.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class ClanWarLandSlot : MonoBehaviour
{
    public int landId { get; private set; }
    public ClanWarLandType landType;
    public List<EnvironmentBattle> environment;

    [SerializeField]
    public ClanWarTroop troop;

    [HideInInspector]
    public Transform myTransform;

    Transform foots;
    public bool isAtkMap = false;
    public ClanWarMap map;

    void Awake()
    {
        myTransform = transform;
        foots = myTransform.Find("Foots");
        // The slot's name must parse as an integer, or Awake throws. Slots named 0 are treated as
        // villages by the map tasks.
        landId = int.Parse(name);
    }
    public void init(bool isAtkMap)
    {
        this.isAtkMap = isAtkMap;
    }
    public void setData(ClanWarTroop troop,ClanWarLand landUI)
    {
        this.troop = troop;
        landUI.setData(this.troop.landLevel, troop.startPoint, troop.landName, landType, troop.toSFSObject());
        // Slots holding a troop have their foot images faded to 0.6 alpha; villages are restored
        // to 1.
        blurFoot(foots, 0.6f);
    }
    public void becomeToVillage()
    {
        blurFoot(foots, 1f);
        if (isAtkMap)
        {
            refreshRoadLists();
        }
    }
    /// <summary>
    /// Changes only the alpha of every Image under the foots transform and keeps their RGB.
    /// </summary>
    private void blurFoot(Transform foots, float a)
    {
        if (foots == null)
        {
            return;
        }

        var list = foots.gameObject.GetComponentsInChildren<Image>();

        foreach (var item in list)
        {
            item.color = new Color(item.color.r, item.color.g, item.color.b, a);
        }
    }
    private void refreshRoadLists()
    {
        if (foots == null)
        {
            return;
        }
        for (int i = 0; i < foots.childCount; i++)
        {
            // The map ignores road names it already holds, so calling this again adds no
            // duplicates.
            map.addRoad(foots.GetChild(i).name);
        }
    }
}
