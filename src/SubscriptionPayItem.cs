/*
 * Shows a store subscription. setData fills the description, the store price and a per-week or
 * per-month label, and reconnects any pending subscription purchase of the same product. A click
 * shows the waiting state and starts an IAPSubscriptionPaymentAction. showInfo pops up an
 * explanation that uses the same weekly or monthly choice.
 */
using System;
using Sfs2X.Entities.Data;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class SubscriptionPayItem : IPayItem
{
    public const string PREFAB_PATH = "Prefabs/Dialogs/ShopDialog/Item_New_Shop/ItemSubscription/ItemSubscription";
	
    public Text nameText;
    public TextMeshProUGUI priceText;
    public TextMeshProUGUI valueText;
    public Button button;
    public Image icon;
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
        base.setData(product);
        ISFSObject isfsObject = product.data;
        valueText.text = product.localizedPriceString;
        nameText.text = product.localizedDescription;
        // Any product id containing the character 5 is labelled weekly; every other id is labelled
        // monthly.
        if (product.id.Contains("5"))
        {
            priceText.text = string.Format("{0}/week", product.localizedPriceString);
        }
        else
        {
            priceText.text = string.Format("{0}/month", product.localizedPriceString);
        }
        if (LanvonoPaymentController.getIns().paymentAction != null && LanvonoPaymentController.getIns().paymentAction.paymentProduct == product && LanvonoPaymentController.getIns().paymentAction is IAPSubscriptionPaymentAction)
        {
            // The action keeps this item in supscriptionPayItem, so a rebuilt shop item takes over
            // the waiting state.
            IAPSubscriptionPaymentAction action = (IAPSubscriptionPaymentAction)(LanvonoPaymentController.getIns().paymentAction);
            action.supscriptionPayItem = this;
            startWaiting();
        }
    }

    protected override void onClick()
    {
        base.onClick();
        // Waiting is shown before pay is called, so the item is already busy when the purchase
        // begins.
        startWaiting();
        new IAPSubscriptionPaymentAction(product, this).pay();
    }

    public void showInfo()
    {
        InfoItem info = InfoItem.show();
        Vector3 position = new Vector3(iconInfoTransform.position.x, iconInfoTransform.position.y + 10);
        info.setPosition(position);
        info.setText(string.Format("Endless Reserves allows troops\nto be trained instantly without\nwaiting times. Reinforce gold\ncosts still apply.\n\nAutomatically recuring {0}\nsubscription", product.id.Contains("5") ? "weekly" : "monthly"));
    }
}
