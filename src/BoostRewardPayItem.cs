/*
 * A shop entry for a boost reward bought with diamonds. setData shows the title and a price tinted
 * red when the player lacks the diamonds, or white otherwise. A click plays the base sound, then
 * opens a confirm dialog for this item over the overlay canvas. _buyCustom, run through the base
 * buyCustom, starts a diamond payment for the stored product.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using Sfs2X.Entities.Data;
using Sfs2X.Requests;

public class BoostRewardPayItem : IPayItem
{
    public const string PREFAB_PATH = "Prefabs/Dialogs/ShopDialog/Item_New_Shop/ItemResource/ItemBoostReward/ItemBoostReward";
    public TextMeshProUGUI nameText;
    public TextMeshProUGUI priceText;
    public Button button;
    public Transform iconInfoTransform;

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
        // The cast truncates, so a price of 12.9 is checked as 12 diamonds, while the label still
        // shows the unrounded value.
        price = (int)product.localizedPrice;
        string price_t = product.localizedPrice.ToString();
        if (SmartFoxConnection.isEnoughDiamond(price) == false)
        {
            price_t = "<color=red>" + price_t + "</color>";
        }
        else
        {
            price_t = "<color=white>" + price_t + "</color>";
        }

        priceText.text = price_t;
        nameText.text = product.localizedTitle;
    }

    public void showInfo()
    {
        InfoPopupV2.showInfo(iconInfoTransform, new BoostRewardInfoLanguage().getText());
    }

    protected override void onClick()
    {
        base.onClick();
        ShopConfirmDialogAdapter shopConfirmDialogAdapter = new ShopConfirmDialogAdapter(this);
        InstantDialog.static_Show(shopConfirmDialogAdapter, OverlayCanvasController.getIns().transform);
    }

    protected override void _buyCustom()
    {
        new BuyItemByDiamondPaymentAction(product, this).pay();
    }
}
