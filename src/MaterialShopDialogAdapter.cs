/*
 * Supplies the shop dialog with material products from the payment controller. Every slot uses the
 * same unnumbered ItemMaterial prefab, and slot i gets product i.
 */
using System.Collections.Generic;
using UnityEngine;

/// dialog for shop will with material - tool
public class MaterialShopDialogAdapter : IShopDialogAdapter
{
    List<PaymentProduct> materialProductList;

    public MaterialShopDialogAdapter()
    {
        // Keeps the controller's list reference, not a copy.
        materialProductList = LanvonoPaymentController.getIns().materialProductList;
    }

    public int getItemCount()
    {
        return materialProductList.Count;
    }

    public string getItemPrefab(int index)
    {
        return "Prefabs/Dialogs/ShopDialog/Item_New_Shop/ItemMaterial/ItemMaterial";
    }

    public bool isDiamondShop()
    {
        return true;
    }

    public void setItemData(IPayItem item, int index)
    {
        item.setData(materialProductList[index]);
    }
}
