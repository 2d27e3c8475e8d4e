/*
 * An index-based item source: item count, prefab name and data filling per index, plus a
 * diamond-shop flag.
 */
using UnityEngine;

public interface IShopDialogAdapter
{
    int getItemCount();

    string getItemPrefab(int index);

    bool isDiamondShop();

    void setItemData(IPayItem item, int index);
}
