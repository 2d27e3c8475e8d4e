/*
 * Supplies the shop dialog with reinforcement products from the payment controller's list, one
 * numbered ItemReinforce prefab per slot. Slot 2 loads ItemReinforce2 and receives product 2.
 */
using System.Collections.Generic;
using UnityEngine;

/// dialog for shop will with soldier - reinforce
public class ReinforceShopDialogAdapter : IShopDialogAdapter
{
    List<PaymentProduct> reinforceProductList;

    public ReinforceShopDialogAdapter()
    {
        // A reference to the controller's list, not a copy.
        reinforceProductList = LanvonoPaymentController.getIns().reinforceProductList;
    }

    public int getItemCount()
    {
        return reinforceProductList.Count;
    }

    public string getItemPrefab(int index)
    {
        return "Prefabs/Dialogs/ShopDialog/Item_New_Shop/ItemReinforce/ItemReinforce" + index;
    }

    public bool isDiamondShop()
    {
        return true;
    }

    public void setItemData(IPayItem item, int index)
    {
        item.setData(reinforceProductList[index]);
    }
}
