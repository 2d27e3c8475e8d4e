/*
 * A diamond-priced chest entry. setData reads the diamond amount, names the chest from the last
 * character of the product id, tints the price by whether the player can afford it, and reattaches
 * a pending chest payment for the same product. A click opens a chest info panel over the overlay
 * canvas, hands it the product and this item, and records an open-chest tracking event.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using Sfs2X.Entities.Data;
using Sfs2X.Requests;

public class ChestPayItem : IPayItem
{
    public const string PREFAB_PATH = "Prefabs/Dialogs/ShopDialog/Item_New_Shop/ItemChest/ItemChest";
    public Text nameText;
    public Text priceText;
    public Button button;
    const string prefabChestInfoPath = "Prefabs/Dialogs/OpenChestDialog/ChestInfoPanel";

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
        this.product = product;
        ISFSObject data = product.data;
        // value holds the chest's "diamond" entry from the product data.
        value = data.GetInt("diamond");
        string price_t = product.localizedPrice.ToString();
        int typ = 0;
        // Only a trailing digit names the chest: an id ending in "3" gives chest type 3, while an
        // id ending in a letter leaves the name text as it was.
        if (int.TryParse(product.id[product.id.Length - 1].ToString(), out typ) == true)
        {
            nameText.text = new DiamondChestLanguage(typ).getText();
        }

        if (SmartFoxConnection.isEnoughDiamond(price) == false)
        {
            price_t = "<color=red>" + price_t + "</color>";
        }
        else
        {
            price_t = "<color=white>" + price_t + "</color>";
        }

        priceText.text = price_t;

        // A chest payment already pending for this product object is redirected to this item, and
        // the waiting panel is shown again.
        if (LanvonoPaymentController.getIns().paymentAction != null && LanvonoPaymentController.getIns().paymentAction.paymentProduct == product)
        {
            if (LanvonoPaymentController.getIns().paymentAction is BuyChestPaymentAction)
            {
                BuyChestPaymentAction paymentAction = (BuyChestPaymentAction)LanvonoPaymentController.getIns().paymentAction;
                paymentAction.chestPayItem = this;
                startWaiting();
            }
        }
    }

    protected override void onClick()
    {
        base.onClick();
        GameObject prefabChestInfo = Resources.Load<GameObject>(prefabChestInfoPath);
        GameObject obj_ = Instantiate(prefabChestInfo);
        // The panel receives this item as well as the product, so it can refer back to the entry
        // that opened it.
        obj_.GetComponent<OpenChest>().setData(product, this);
        new SetParentJob(obj_.transform, OverlayCanvasController.getIns().transform).exe();
        obj_.transform.localScale = Vector3.one;
        new ChestEventTracking(ChestEventTracking.ChestEventType.OpenChest, itemId).tracking();
    }
}
