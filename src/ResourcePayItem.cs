/*
 * Shows a gold or food pack whose amount is computed from the player's state rather than fixed.
 * setData reads a percentage from the product's server data, asks the matching
 * UserResourceCaculator for the amount and whether it can be bought, and converts that amount to a
 * diamond price. show hides packs that cannot be bought, and _buyCustom repeats that check before
 * buying.
 */
using Sfs2X.Entities.Data;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class ResourcePayItem : IPayItem
{
    public const string PREFAB_GOLD_PATH = "Prefabs/Dialogs/ShopDialog/Item_New_Shop/ItemResource/ItemGold/ItemGold";
    public const string PREFAB_FOOD_PATH = "Prefabs/Dialogs/ShopDialog/Item_New_Shop/ItemResource/ItemFood/ItemFood";
	
    public TextMeshProUGUI nameText;
    public TextMeshProUGUI priceText;
    public Text valueText;
    public Button button;

    private int percent;
    private UserResourceCaculator caculator;
    private UserResourceCaculator.CalValue calValue;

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
        // Reads the int "rate" entry of the product data as the percentage passed to the
        // calculator.
        percent = isfsObject.GetInt("rate");

        if (product.paymentFunction == PaymentFunction.BUY_FOOD)
        {
            caculator = UserResourceCaculator.getFoodCalculator();
            calValue = caculator.getWithPercent(percent);
            value = calValue.value;
            price = GameUtils.exchangeFood2Diamond(value);
        }
        else if (product.paymentFunction == PaymentFunction.BUY_GOLD)
        {
            caculator = UserResourceCaculator.getGoldCalculator();
            calValue = caculator.getWithPercent(percent);
            value = calValue.value;
            price = GameUtils.exchangeGold2Diamond(value);
        }
        // Products that are neither food nor gold keep the calculator, value and price left from
        // earlier.
        string priceString = GameUtils.formatNumber(price);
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
        valueText.text = GameUtils.formatNumber(value);
    }

    public override void show()
    {
        base.show();
        // Runs after base.show, so a pack whose calValue says it cannot be bought ends up
        // inactive.
        gameObject.SetActive(calValue.canBuy);
    }

    protected override void onClick()
    {
        base.onClick();
        ShopConfirmDialogAdapter adapter = new ShopConfirmDialogAdapter(this);
        InstantDialog.static_Show(adapter, OverlayCanvasController.getIns().transform);
    }

    protected override void _buyCustom()
    {
        // Buys only when the calculator allowed it; otherwise it just logs an error.
        if (calValue.canBuy)
        {
            new BuyResourceByDiamondAction(product, this).pay();
        }
        else
        {
            Debug.LogError("can't buy");
        }
    }
}
