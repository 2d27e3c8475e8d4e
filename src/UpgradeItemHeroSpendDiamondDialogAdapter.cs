/*
 * Backs the spend-diamond dialog for upgrading a hero item when power stones run short.
 * getDiamondCost prices the missing stones and caches the cost for onClick, so it must run first.
 * onClick then resolves the item's hero and rarity from its ID and sends the upgrade with the
 * stored level.
 */
using UnityEngine;

public class UpgradeItemHeroSpendDiamondDialogAdapter : BaseSpendDiamondDialogAdapter
{
    private int itemID, itemLV;
    private int missingResource;
    private int diamond;

    /// <summary>
    /// Derives the item level from the item ID through GameUtils.getHeroItemLevel, then chains to
    /// the three-argument constructor.
    /// </summary>
    public UpgradeItemHeroSpendDiamondDialogAdapter(int nextItemID, int missingResource) : this(nextItemID, GameUtils.getHeroItemLevel(nextItemID), missingResource) { }
    public UpgradeItemHeroSpendDiamondDialogAdapter(int nextItemID, int itemLV, int missingResource)
    {
        this.itemID = nextItemID;
        this.itemLV = itemLV;
        this.missingResource = missingResource;
    }

    public override int getIcon()
    {
        return (int)ResourceType.powerstone;
    }

    public override string getMissingResource()
    {
        return GameUtils.formatNumber(missingResource);
    }

    public override string getDiamondCost()
    {
        diamond = GameUtils.exchangeRes2Diamond(ResourceType.powerstone, missingResource);
        return GameUtils.formatNumber(diamond);
    }

    public override void onClick()
    {
        if (SmartFoxConnection.isEnoughDiamond(diamond))
        {
            // Both HeroManager lookups take the item ID as a string, so hero and rarity come from
            // the same key.
            int heroID = HeroManager.getHeroID(itemID.ToString());
            int rare = HeroManager.getItemRare(itemID.ToString());
            HomeSceneController.instance.clientUpgradeHero(heroID, itemID, rare, itemLV);
            new TrackingSpendDiamond(SpendDiamondType.buy_resource).tracking();
        }
        else
        {
            GetMoreDiamondDialog.static_show(OverlayCanvasController.getIns().transform);
        }
    }
}
