/*
 * Confirmation dialog for boosting the academy's spell upgrade from elsewhere. The parameterless
 * constructor fetches the academy by BuildingId.ACADEMY and prices its remaining time. A click
 * boosts QueueManager.spellType if the academy is still upgrading and the player has enough
 * diamonds; otherwise it opens the get-more-diamonds dialog or shows a completion notice.
 */
using UnityEngine;

public class SpellBoostOtherDialogAdapter : BaseInstantDialogAdapter
{
    private int clientCost;
    private AcademyV2 b_upgradingSpell;

    public SpellBoostOtherDialogAdapter() : this(HomeSceneController.instance.getById((int)BuildingId.ACADEMY)) { }
    /// <summary>
    /// remainTime is widened to long before the multiplication by 1000 so large values cannot
    /// overflow int. Note that the public overload takes the cost first.
    /// </summary>
    private SpellBoostOtherDialogAdapter(BuildingV2 b) : this(GameUtils.exchangeMiliSecond2Diamond((long)b.remainTime * 1000L), b) { }
    public SpellBoostOtherDialogAdapter(int cost, BuildingV2 b_upgradingSpell)
    {
        this.clientCost = cost;
        // The as cast gives null for a building that is not an AcademyV2, and onClickedButton
        // reads buildingState from this field, so callers must pass an academy.
        this.b_upgradingSpell = b_upgradingSpell as AcademyV2;
    }

    public override string getTitle()
    {
        return new SagesAreBusyLanguage().getText();
    }

    public override string getInfo()
    {

        return new DoYouWantBoostSpellLanguage().getText();
    }

    public override string getButtonText()
    {
        return clientCost.ToString();
    }

    public override void onClickedButton()
    {
        if (b_upgradingSpell.buildingState == BuildingState.UpgradingSpell)
        {
            if (!SmartFoxConnection.isEnoughDiamond(clientCost))
            {
                GetMoreDiamondDialog.static_show(OverlayCanvasController.getIns().transform);
            }
            else
            {
                HomeSceneController.instance.clientBoostSpell(QueueManager.spellType, this.clientCost);
            }
        }
        else
        {
            new UpgradingHasBeenCompletedNotifycationAdapter().show();
        }
    }
}
