/*
 * A shop entry for a real-money builder product. It shows the product description and the store
 * price string. A click shows a waiting panel and starts an in-app payment tied to this item.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using Sfs2X.Entities.Data;
using Sfs2X.Requests;

public class BuilderPayItem : IPayItem
{
    public const string PREFAB_PATH = "Prefabs/Dialogs/ShopDialog/Item_New_Shop/ItemBuilder/ItemBuilder";
    public Text nameText;
    public TextMeshProUGUI priceText;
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
        nameText.text = product.localizedDescription;
        priceText.text = product.localizedPriceString;
        // If the controller's pending payment is for this same product object, it is pointed at
        // this item and the waiting panel reappears, so its outcome updates the entry now on
        // screen.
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
        // The panel goes up before pay is called, so it is already present while the purchase
        // runs.
        startWaiting();
        new IAPShopDiamondPaymentAction(product, this).pay();
    }
}
