/*
 * A real-money diamond pack entry. setData shows the pack's diamond amount, its title and the
 * store price string, and reattaches a pending in-app payment for the same product. A click shows
 * a waiting panel and starts the purchase tied to this item.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using Sfs2X.Entities.Data;
using Sfs2X.Requests;

public class DiamondPayItem : IPayItem
{
    public const string PREFAB_PATH = "Prefabs/Dialogs/ShopDialog/Item_New_Shop/ItemDiamond/ItemDiamond";
    public Text nameText;
    public TextMeshProUGUI priceText;
    public TextMeshProUGUI valueText;
    public Button button;

    void Start()
    {
        button = GetComponent<Button>();
        button.onClick.AddListener(() =>
        {
            onClick();
        });
    }

    public override void setData(PaymentProduct product)
    {
        base.setData(product);
        ISFSObject data = product.data;
        value = data.GetInt("diamond");
        // The amount gets a leading plus sign, so 1500 diamonds show as "+" followed by
        // GameUtils.formatNumber's text for 1500.
        valueText.text = string.Format("+{0}", GameUtils.formatNumber(value));
        nameText.text = product.localizedTitle;
        priceText.text = product.localizedPriceString;
        // When the controller's pending payment is for this product object, the payment is
        // retargeted here and waiting resumes on this entry.
        if (LanvonoPaymentController.getIns().paymentAction != null && LanvonoPaymentController.getIns().paymentAction.paymentProduct == product)
        {
            if (LanvonoPaymentController.getIns().paymentAction is IAPShopDiamondPaymentAction)
            {
                IAPShopDiamondPaymentAction paymentAction = (IAPShopDiamondPaymentAction)LanvonoPaymentController.getIns().paymentAction;
                paymentAction.payItem = this;
                startWaiting();
            }
        }
    }

    protected override void onClick()
    {
        base.onClick();
        startWaiting();
        new IAPShopDiamondPaymentAction(product, this).pay();
    }
}
