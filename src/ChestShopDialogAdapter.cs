using System.Collections.Generic;
using UnityEngine;

/// dialog for chest shop
public class ChestShopDialogAdapter : IShopDialogAdapter
{
    List<PaymentProduct> chestProductList = new List<PaymentProduct>();

    public ChestShopDialogAdapter()
    {
    }

    public int getItemCount()
    {
        // chestProductList starts empty and is not filled in this class.
        return chestProductList.Count;
    }

    public string getItemPrefab(int index)
    {
        return string.Format("{0}{1}", "Prefabs/Dialogs/ShopDialog/Item_New_Shop/ItemChest/ItemChest", index);
    }

    public bool isDiamondShop()
    {
        return false;
    }

    public void setItemData(IPayItem item, int index)
    {
        item.setData(chestProductList[index]);
    }
}
