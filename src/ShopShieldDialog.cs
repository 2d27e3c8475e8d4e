/*
 * A shop tab for shield items. The first init creates the shield adapter, queues a prefab load per
 * item, and sets state 0 so the base Update builds the tab once every prefab has loaded.
 */
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.UI;
using TMPro;
using Sfs2X.Entities.Data;
using Sfs2X.Requests;

public class ShopShieldDialog : ShopDialogAdapter
{
    public override void init()
    {
        if (isInit == false)
        {
            isInit = true;
            adapter = new ShieldShopDialogAdapter();
            int itemCount = adapter.getItemCount();
            string itemPrefab = null;
            // Prefabs are requested for indices 1 up to itemCount.
            for (int i = 1; i <= itemCount; i++)
            {
                itemPrefab = adapter.getItemPrefab(i);
                list_prefab.Add(PrefabControllerV2.instance.loadPrefab(itemPrefab));
            }
            state = 0;
        }
    }
}
