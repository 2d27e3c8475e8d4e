/*
 * Backs the spend-diamond dialog for starting a campaign without enough scrolls. getDiamondCost
 * converts the missing scrolls to diamonds and caches the result for onClick, so it must run
 * first. On success the campaign with the stored ID is started and the spend tracked.
 */
using UnityEngine;

public class StartCampaignSpendDiamondDialogAdapter : BaseSpendDiamondDialogAdapter
{
    private int campaignID, missingResource, diamondCost;

    public StartCampaignSpendDiamondDialogAdapter(int campaignID, int missingResource)
    {
        this.campaignID = campaignID;
        this.missingResource = missingResource;
    }

    public override int getIcon()
    {
        return (int)ResourceType.scroll;
    }

    public override string getMissingResource()
    {
        // Uses plain ToString rather than GameUtils.formatNumber, as does the cost below.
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
            CampaignSceneController.instance.clientStartCampaign(campaignID);
            new TrackingSpendDiamond(SpendDiamondType.buy_resource).tracking();
        }
        else
        {
            GetMoreDiamondDialog.static_show(OverlayCanvasController.getIns().transform);
        }
    }
}
