/*
 * Backs the spend-diamond dialog for upgrading a unit type when gold runs short. getDiamondCost
 * converts the missing gold and caches the cost that onClick checks, so it must run first. With
 * enough diamonds the upgrade for the stored unit type is sent and tracked, otherwise the
 * get-more-diamonds dialog opens.
 */
using UnityEngine;

public class UpgradeUnitSpendDiamondDialogAdapter : BaseSpendDiamondDialogAdapter
{
    private int unitType;
    private int missingResource;
    private int diamondCost;

    public UpgradeUnitSpendDiamondDialogAdapter(int unitType, int missingResource)
    {
        this.unitType = unitType;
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
        diamondCost = GameUtils.exchangeGold2Diamond(missingResource);
        return GameUtils.formatNumber(diamondCost);
    }

    public override void onClick()
    {
        if (SmartFoxConnection.isEnoughDiamond(diamondCost))
        {
            HomeSceneController.instance.clientUpgradeUnit(unitType);
            new TrackingSpendDiamond(SpendDiamondType.buy_resource).tracking();
        }
        else
        {
            GetMoreDiamondDialog.static_show(OverlayCanvasController.getIns().transform);
        }
    }
}
