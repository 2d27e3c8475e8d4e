/*
 * Supplies the shop dialog with builder products. It counts them, gives each slot a numbered
 * prefab path, and hands each slot its product from the payment controller's builder list.
 */
using System.Collections.Generic;
using UnityEngine;

/// dialog for panel builder
public class BuilderShopDialogAdapter : IShopDialogAdapter
{
    List<PaymentProduct> builderProductList;

    public BuilderShopDialogAdapter()
    {
        // Holds the controller's list by reference, not as a copy, so getItemCount follows later
        // changes to that list.
        builderProductList = LanvonoPaymentController.getIns().builderProductList;
    }

    public int getItemCount()
    {
        return builderProductList.Count;
    }

    public string getItemPrefab(int index)
    {
        // The slot index is appended as is, so slot 0 loads ItemBuilder0.
        return "Prefabs/Dialogs/ShopDialog/Item_New_Shop/ItemBuilder/ItemBuilder" + index;
    }

    public bool isDiamondShop()
    {
        return true;
    }

    public void setItemData(IPayItem item, int index)
    {
        item.setData(builderProductList[index]);
    }
}
