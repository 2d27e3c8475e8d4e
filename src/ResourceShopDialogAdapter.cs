/*
 * Lays out the resource shop as three runs of slots in a fixed order: boost-reward products, then
 * food packs, then gold packs. Each list is taken by reference from the payment controller.
 * getItemCount adds the three list sizes, and setItemData subtracts the sizes of the earlier runs
 * to find the index within a run.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// dialog for shop will with gold - food - boostrewardmule - resource
public class ResourceShopDialogAdapter : IShopDialogAdapter
{
    List<PaymentProduct> foodProductList;
    List<PaymentProduct> goldProductList;
    List<PaymentProduct> boostRewardProductList;

    public ResourceShopDialogAdapter()
    {
        foodProductList = LanvonoPaymentController.getIns().foodProductList;
        goldProductList = LanvonoPaymentController.getIns().goldProductList;
        boostRewardProductList = LanvonoPaymentController.getIns().boostRewardProductList;
    }

    /// <summary>
    /// Sizes are read on each call, so the count follows changes to the shared lists.
    /// </summary>
    public int getItemCount()
    {
        return boostRewardProductList.Count + foodProductList.Count + goldProductList.Count;
    }

    public string getItemPrefab(int index)
    {
        if (index <= boostRewardProductList.Count)
        {
            return "Prefabs/Dialogs/ShopDialog/Item_New_Shop/ItemResource/ItemBoostReward/ItemBoostReward" + index;
        }
        else if (index <= boostRewardProductList.Count + foodProductList.Count)
        {
            return "Prefabs/Dialogs/ShopDialog/Item_New_Shop/ItemResource/ItemFood/ItemFood" + (index - boostRewardProductList.Count);
        }
        return "Prefabs/Dialogs/ShopDialog/Item_New_Shop/ItemResource/ItemGold/ItemGold" + (index - boostRewardProductList.Count - foodProductList.Count);
    }

    public bool isDiamondShop()
    {
        return true;
    }

    /// <summary>
    /// For example, 2 boost, 3 food and 4 gold give 9 slots: slots 0–1 get boost 0–1, slots 2–4 get
    /// food 0–2, and slots 5–8 get gold 0–3.
    /// </summary>
    public void setItemData(IPayItem item, int index)
    {
        if (index < boostRewardProductList.Count)
        {
            item.setData(boostRewardProductList[index]);
        }
        else if (index < boostRewardProductList.Count + foodProductList.Count)
        {
            item.setData(foodProductList[index - boostRewardProductList.Count]);
        }
        else
        {
            item.setData(goldProductList[index - boostRewardProductList.Count - foodProductList.Count]);
        }
    }
}
