/*
 * Shows one shield item bought with diamonds. setData sets the name and a price coloured red or
 * white by whether isEnoughDiamond accepts it. A click opens the confirm dialog, _buyCustom runs
 * the diamond purchase, and showInfo opens a popup with the shield text beside the info icon.
 */
using Sfs2X.Entities.Data;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class ShieldPayItem : IPayItem
{
    public const string PREFAB_PATH = "Prefabs/Dialogs/ShopDialog/Item_New_Shop/ItemShield/ItemShield";
	
    public TextMeshProUGUI nameText;
    public TextMeshProUGUI priceText;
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
        // The int price drives the balance check, while the displayed text comes from
        // localizedPrice itself.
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
        nameText.text = product.localizedTitle;
    }

    public void showInfo()
    {
        InfoItem info = InfoItem.show();
        // Places the popup 10 units above the info icon's world position, with z set to 0.
        Vector3 position = new Vector3(iconInfoTransform.position.x, iconInfoTransform.position.y + 10);
        info.setPosition(position);
        info.setText(new ShieldInfoLanguage().getText());
    }

    protected override void onClick()
    {
        base.onClick();
        ShopConfirmDialogAdapter adapter = new ShopConfirmDialogAdapter(this);
        InstantDialog.static_Show(adapter, OverlayCanvasController.getIns().transform);
    }

    protected override void _buyCustom()
    {
        new BuyItemByDiamondPaymentAction(product, this).pay();
    }
}
