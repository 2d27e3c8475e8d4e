/*
 * Backs the spend-diamond dialog shown when a battle can't start for lack of a resource. The
 * resource type, hero by default, picks both the icon and the exchange rule. getDiamondCost caches
 * the converted cost that onClick checks, so it must be called first; on success the battle start
 * is sent and tracked.
 */
using UnityEngine;

public class StartBattleSpendDiamondDialogAdapter : BaseSpendDiamondDialogAdapter
{
    private int missingResource;
    private int diamondCost;
    private ResourceType resourcesType;

    /// <summary>
    /// getIcon returns this type's enum value, so the icon follows whichever type is passed.
    /// </summary>
    public StartBattleSpendDiamondDialogAdapter(int missingResource, ResourceType resourcesType = ResourceType.hero)
    {
        this.resourcesType = resourcesType;
        this.missingResource = missingResource;
    }

    public override int getIcon()
    {
        return (int)resourcesType;
    }

    public override string getMissingResource()
    {
        return GameUtils.formatNumber(missingResource);
    }

    public override string getDiamondCost()
    {
        // Gold has its own exchange; any other type goes through exchangeRes2Diamond with that
        // type.
        if (resourcesType == ResourceType.gold)
        {
            diamondCost = GameUtils.exchangeGold2Diamond(missingResource);
        }
        else
        {
            diamondCost = GameUtils.exchangeRes2Diamond((ResourceType)resourcesType, missingResource);
        }
        return GameUtils.formatNumber(diamondCost);
    }

    public override void onClick()
    {
        if (SmartFoxConnection.isEnoughDiamond(diamondCost))
        {
            PreStartBattleHandler.getIns().sendStartBattle();
            new TrackingSpendDiamond(SpendDiamondType.buy_resource).tracking();
        }
        else
        {
            GetMoreDiamondDialog.static_show(OverlayCanvasController.getIns().transform);
        }
    }
}
