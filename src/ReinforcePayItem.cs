/*
 * Shows one reinforcement item that can be priced either in diamonds or through a Google or iOS
 * store purchase. setData picks the price text, icon and name by payment method. It also
 * reattaches any pending store purchase of the same product to this item. A click sends diamond
 * items to the confirm dialog, where _buyCustom spends diamonds, while store items start an IAP
 * action directly.
 */
using Sfs2X.Entities.Data;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class ReinforcePayItem : IPayItem
{
    public const string PREFAB_PATH = "Prefabs/Dialogs/ShopDialog/Item_New_Shop/ItemReinforce/ItemReinforce";
	public TextMeshProUGUI nameText;
    public TextMeshProUGUI priceText;
    public Image iconDiamond;
    public Button button;
    public Transform iconInfoTransform;

    private void Start()
    {
        button = GetComponent<Button>();
        button.onClick.AddListener(() =>
        {
            onClick();
        });
    }

    

    public override void setData(PaymentProduct product)
    {
        this.product = product;
        ISFSObject isfsObject = product.data;
        // Diamond pricing: the price is the product price cast to int and coloured red when
        // isEnoughDiamond rejects it, and the diamond icon is shown.
        if (product.paymentMethod == PaymentMethod.DIAMOND)
        {
            price = (int)product.localizedPrice;
            string priceString = product.localizedPrice.ToString();
            if (!SmartFoxConnection.isEnoughDiamond(price))
            {
                priceString = "<color=red>" + priceString + "</color>";
            }
            else
            {
                priceString = "<color=white>" + priceString + "</color>";
            }
            priceText.text = priceString;
            iconDiamond.gameObject.SetActive(true);
            nameText.text = product.localizedTitle;
        }
        else if (product.paymentMethod == PaymentMethod.GOOGLE_INAPP || product.paymentMethod == PaymentMethod.IOS_INAPP)
        {
            priceText.text = "<color=white>" + product.localizedPriceString + "</color>";
            iconDiamond.gameObject.SetActive(false);
            nameText.text = product.localizedDescription;
        }

        // Matches the product by reference, so the pending store purchase is pointed at this item
        // and the item shows its waiting state.
        if (LanvonoPaymentController.getIns().paymentAction != null && LanvonoPaymentController.getIns().paymentAction.paymentProduct == product && LanvonoPaymentController.getIns().paymentAction is IAPShopDiamondPaymentAction)
        {
            IAPShopDiamondPaymentAction action = (IAPShopDiamondPaymentAction)(LanvonoPaymentController.getIns().paymentAction);
            action.payItem = this;
            startWaiting();
        }
    }

    public void showInfo()
    {
        InfoPopupV2.showInfo(iconInfoTransform, new ReinforceInfoPopupLanguage().getText(), true);
    }

    protected override void onClick()
    {
        base.onClick();
        // Only diamond items ask for confirmation; every other method goes straight to the store
        // purchase.
        if (product.paymentMethod == PaymentMethod.DIAMOND)
        {
            ShopConfirmDialogAdapter adapter = new ShopConfirmDialogAdapter(this);
            InstantDialog.static_Show(adapter, OverlayCanvasController.getIns().transform);
        }
        else
        {
            new IAPShopDiamondPaymentAction(product, this).pay();
        }
    }

    protected override void _buyCustom()
    {
        new BuyItemByDiamondPaymentAction(product, this).pay();
    }
}
