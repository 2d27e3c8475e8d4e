/*
 * Supplies the shop dialog with shield products from the payment controller. Slot i gets the
 * numbered ItemShield prefab (ItemShield0, ItemShield1, ...) and product i of the shared list.
 */
using System.Collections.Generic;
using UnityEngine;

/// dialog for shop will with shield
public class ShieldShopDialogAdapter : IShopDialogAdapter
{
    List<PaymentProduct> shieldProductList;

    public ShieldShopDialogAdapter()
    {
        shieldProductList = LanvonoPaymentController.getIns().shieldProductList;
    }

    public int getItemCount()
    {
        // The count is read live from the shared list.
        return shieldProductList.Count;
    }

    public string getItemPrefab(int index)
    {
        return "Prefabs/Dialogs/ShopDialog/Item_New_Shop/ItemShield/ItemShield" + index;
    }

    public bool isDiamondShop()
    {
        return true;
    }

    public void setItemData(IPayItem item, int index)
    {
        item.setData(shieldProductList[index]);
    }
}
