/*
 * Lays out the main diamond shop as three runs of slots: rewarded-ad items first, then special
 * offers, then diamond packs. The constructor reads the ad count and the offer count once, so
 * those two runs keep their size for the adapter's lifetime. The diamond pack list is held by
 * reference and read on each call.
 */
using Sfs2X.Entities.Data;
using System.Collections.Generic;
using UnityEngine;

/// dialog for diamond shop - main shop
public class DiamondShopDialogAdapter : IShopDialogAdapter
{
    List<PaymentProduct> diamondProductList;

    List<PaymentProduct> specialProductList;

    int countAds = 0;

    int countSpecial = 0;

    public DiamondShopDialogAdapter()
    {
        diamondProductList = LanvonoPaymentController.getIns().diamondProductList;
        countAds = AdmobRewardAdsController.instance.countAdsItem;
        specialProductList = LanvonoPaymentController.getIns().specialProductList;
        // Special offers take no slots unless the special offer is flagged as shown at
        // construction time.
        countSpecial = SpecialOfferController.instance.isShowSpecialOffer ? specialProductList.Count : 0;
    }

    public int getItemCount()
    {
        return diamondProductList.Count + countAds + countSpecial;
    }

    public string getItemPrefab(int index)
    {
        if(index <= countAds)
        {
            return "Prefabs/Dialogs/ShopDialog/Item_New_Shop/ItemAds/ItemAds" + index;
        }
        else if(index <= countSpecial + countAds)
        {
            return "Prefabs/Dialogs/ShopDialog/Item_New_Shop/ItemSpecialOffer/ItemSpecialOffer" + (index - countAds);
        }
        else
        {
            return string.Format("{0}{1}", "Prefabs/Dialogs/ShopDialog/Item_New_Shop/ItemDiamond/ItemDiamond", index - countAds - countSpecial);
        }
    }

    public bool isDiamondShop()
    {
        return true;
    }

    /// <summary>
    /// For example, 1 ad, 2 offers and 5 packs give 8 slots: slot 0 gets null, slots 1–2 get offers
    /// 0–1, and slots 3–7 get packs 0–4.
    /// </summary>
    public void setItemData(IPayItem item, int index)
    {
        if (index < countAds) {  // qua quang cao -> set null -> setdata 
            item.setData(null);
        }else if(index < countSpecial+ countAds)//setdata ưu đãi đặc biệt
        {
            item.setData(specialProductList[index - countAds]); 
        } 
        else
        {
            item.setData(diamondProductList[index - countAds - countSpecial]);
        }
    }
}
