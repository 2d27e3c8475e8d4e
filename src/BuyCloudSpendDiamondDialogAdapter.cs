/*
 * Backs a spend-diamond dialog that covers a gold shortfall when buying a world-map region.
 * getDiamondCost converts the missing gold to diamonds and caches the result, and onClick checks
 * that cached value, so the dialog must call getDiamondCost before onClick; until then the cost is
 * 0. With enough diamonds the region purchase is sent and tracked, otherwise the get-more-diamonds
 * dialog opens.
 */
using UnityEngine;

public class BuyCloudSpendDiamondDialogAdapter : BaseSpendDiamondDialogAdapter
{
    private EnvironmentLand region;
    private int missingResource;
    private int diamondCost;

    public BuyCloudSpendDiamondDialogAdapter(EnvironmentLand region, int missingResource)
    {
        this.region = region;
        this.missingResource = missingResource;
    }

    public override int getIcon()
    {
        return (int)ResourceType.gold;
    }

    public override string getMissingResource()
    {
        return GameUtils.formatNumber(missingResource);
    }

    public override string getDiamondCost()
    {
        // Stored here because onClick checks this field rather than recomputing the cost.
        diamondCost = GameUtils.exchangeGold2Diamond(missingResource);
        return GameUtils.formatNumber(diamondCost);
    }

    public override void onClick()
    {
        if (SmartFoxConnection.isEnoughDiamond(diamondCost))
        {
            WorldMapSceneController.instance.clientBuyRegion(region);
            new TrackingSpendDiamond(SpendDiamondType.buy_cloud).tracking();
        }
        else
        {
            GetMoreDiamondDialog.static_show(OverlayCanvasController.getIns().transform);
        }
    }
}
