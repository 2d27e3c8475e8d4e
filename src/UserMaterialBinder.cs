/*
 * Rebuilds a grid of the user's materials on every enable. It destroys the items it created last
 * time, then creates one item per material with a positive count. It pads with zero-count items
 * for any of nine base ids not already shown. Items are parented to this transform and tracked in
 * items, so the next enable can remove them.
 */
using System.Collections.Generic;
using UnityEngine;
using Sfs2X.Entities.Data;

[DisallowMultipleComponent]
public class UserMaterialBinder : MonoBehaviour
{
    private List<GameObject> items = new List<GameObject>();

    /// <summary>
    /// Each enable removes the previously created items and adds a new set.
    /// </summary>
    void OnEnable()
    {
        foreach (GameObject item in items)
        {
            if (item != null)
            {
                Destroy(item);
            }
        }
        items.Clear();
        layout();
    }

    private void layout()
    {
        // Ids 101 to 303 are shown even when the user has none, at a count of zero; each id that
        // is already shown with a positive count is removed from this list.
        List<int> materialIdCandidates = new List<int>() { 101, 102, 103, 201, 202, 203, 301, 302, 303 };

        int itemsCounter = 0;

        GameObject materialItemPrefab = Resources.Load<GameObject>("Prefabs/Dialogs/ForgeDialog/MaterialItem");

        ISFSObject materials = SmartFoxConnection.getIns().userVariableController.materials;
        // Keys are material ids stored as strings, and each one must parse as an integer.
        string[] keys = materials.GetKeys();
        foreach (string key in keys)
        {
            int value = materials.GetInt(key);
            if (value > 0)
            {
                GameObject materialItem = GameObject.Instantiate(materialItemPrefab);
                items.Add(materialItem);
                materialItem.transform.SetParent(transform, false);
                UIMaterialBinder uiMaterialItemBinder = materialItem.GetComponent<UIMaterialBinder>();
                uiMaterialItemBinder.materialId = int.Parse(key);
                uiMaterialItemBinder.materialValue = value;

                materialIdCandidates.Remove(int.Parse(key));
                itemsCounter++;
            }
        }

        // Example: if the user holds only 102 and 501, itemsCounter is 2, 102 leaves the
        // candidates, and eight zero items follow, for ten items in all. With nine or more
        // positive materials of any id, the padding is skipped even if some base ids are still
        // missing.
        if (itemsCounter < 9)
        {
            for (int i = 0; i < materialIdCandidates.Count; i++)
            {
                GameObject materialItem = GameObject.Instantiate(materialItemPrefab);
                items.Add(materialItem);
                materialItem.transform.SetParent(transform, false);
                UIMaterialBinder uiMaterialItemBinder = materialItem.GetComponent<UIMaterialBinder>();
                uiMaterialItemBinder.materialId = materialIdCandidates[i];
                uiMaterialItemBinder.materialValue = 0;
            }
        }
    }
}
