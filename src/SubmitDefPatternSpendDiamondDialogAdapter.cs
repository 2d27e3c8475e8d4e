/*
 * Backs the spend-diamond dialog for submitting a clan-war defence pattern when scrolls run short.
 * getDiamondCost prices the missing scrolls and caches the cost that onClick checks, so it must
 * run first. On success the pattern is submitted with all current troops and the scroll count, and
 * the submit button is hidden.
 */
using UnityEngine;

public class SubmitDefPatternSpendDiamondDialogAdapter : BaseSpendDiamondDialogAdapter
{
    private int missingResource;
    /// <summary>
    /// scroll is passed unchanged to submitDefPattern; only missingResource is priced in diamonds.
    /// </summary>
    private int patternId, scroll;
    private int diamondCost;

    public SubmitDefPatternSpendDiamondDialogAdapter(int missingResource, int patternId, int scroll)
    {
        this.missingResource = missingResource;
        this.patternId = patternId;
        this.scroll = scroll;
    }

    public override int getIcon()
    {
        return (int)ResourceType.scroll;
    }

    public override string getMissingResource()
    {
        return missingResource.ToString();
    }

    public override string getDiamondCost()
    {
        diamondCost = GameUtils.exchangeRes2Diamond(ResourceType.scroll, missingResource);
        return diamondCost.ToString();
    }

    public override void onClick()
    {
        if (SmartFoxConnection.isEnoughDiamond(diamondCost))
        {
            ClanWarService.submitDefPattern(patternId, ClanWarController.instance.getAllTroopsSubmitPattern(), scroll);
            SubmitDefPatternButton.instance.gameObject.SetActive(false);
            new TrackingSpendDiamond(SpendDiamondType.buy_resource).tracking();
        }
        else
        {
            GetMoreDiamondDialog.static_show(OverlayCanvasController.getIns().transform);
        }
    }
}
