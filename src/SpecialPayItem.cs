/*
 * Shows a special offer with its store price. On purchase it opens the special offer dialog for
 * this product instead of buying directly. It wires no click listener of its own.
 */
using Sfs2X.Entities.Data;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class SpecialPayItem : IPayItem
{
    public const string PREFAB_PATH = "Prefabs/Dialogs/ShopDialog/Item_New_Shop/ItemSpecialOffer/ItemSpecialOffer";

    public TextMeshProUGUI nameText;
    public Text buyText;

    public override void setData(PaymentProduct product)
    {
        base.setData(product);
        buyText.text = product.localizedPriceString;
        
        // Reattaches a pending store purchase of this exact product, so the purchase reports to
        // this item and the item shows its waiting state.
        if (LanvonoPaymentController.getIns().paymentAction != null && LanvonoPaymentController.getIns().paymentAction.paymentProduct == product && LanvonoPaymentController.getIns().paymentAction is IAPShopDiamondPaymentAction)
        {
            IAPShopDiamondPaymentAction action = (IAPShopDiamondPaymentAction)(LanvonoPaymentController.getIns().paymentAction);
            action.payItem = this;
            startWaiting();
        }
    }

    protected override void _buyCustom()
    {
        base.onClick();
        SpecialOfferDialog.showDalog(OverlayCanvasController.getIns().transform, product, this);
    }
}
