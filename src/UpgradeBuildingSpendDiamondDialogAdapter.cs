/*
 * Backs the spend-diamond dialog for upgrading a building when gold runs short. getDiamondCost
 * converts the missing gold and caches the cost that onClick checks, so it must run first. With
 * enough diamonds the upgrade for the stored building ID is sent and tracked, otherwise the
 * get-more-diamonds dialog opens.
 */
using UnityEngine;

public class UpgradeBuildingSpendDiamondDialogAdapter : BaseSpendDiamondDialogAdapter
{
    private int missingResource;
    private int diamondCost;
    private int bID;

    public UpgradeBuildingSpendDiamondDialogAdapter(int bID, int missingResource)
    {
        this.missingResource = missingResource;
        this.bID = bID;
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
            HomeSceneController.instance.clientUpgradeBuilding(bID);
            new TrackingSpendDiamond(SpendDiamondType.buy_resource).tracking();
        }
        else
        {
            GetMoreDiamondDialog.static_show(OverlayCanvasController.getIns().transform);
        }
    }
}
