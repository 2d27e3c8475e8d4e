/*
 * Purchase confirmation for an IPayItem. The prompt names the product's localized store title, the
 * button shows the item's price, and confirming calls buyCustom on it. The title is fixed English
 * text.
 */
using UnityEngine;

public class ShopConfirmDialogAdapter : BaseInstantDialogAdapter
{
    private IPayItem payItem;

    public ShopConfirmDialogAdapter(IPayItem payItem)
    {
        this.payItem = payItem;
    }

    public override string getTitle()
    {
        return "Buy Item";
    }

    public override string getInfo()
    {
        return $"Are you sure you want to buy {payItem.product.localizedTitle}?";
    }

    public override string getButtonText()
    {
        return payItem.price.ToString();
    }

    public override void onClickedButton()
    {
        payItem.buyCustom();
    }
}
