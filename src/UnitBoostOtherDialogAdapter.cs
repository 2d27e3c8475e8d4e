/*
 * Confirmation dialog for boosting the academy's unit upgrade from elsewhere. The parameterless
 * constructor fetches the academy and prices its remaining time. A click boosts
 * QueueManager.unitType when the academy is still upgrading a unit and the player has enough
 * diamonds. Otherwise it opens the get-more-diamonds dialog or shows a completion notice. Unlike
 * UnitBoostDialogAdapter, it records no spend tracking.
 */
using UnityEngine;

public class UnitBoostOtherDialogAdapter : BaseInstantDialogAdapter
{
    private int clientCost;
    private AcademyV2 b_upgradingUnit;

    public UnitBoostOtherDialogAdapter() : this(HomeSceneController.instance.getById((int)BuildingId.ACADEMY)) { }
    /// <summary>
    /// Worked example: a remainTime of 90 becomes 90000L before conversion, and the long cast comes
    /// first so the product cannot overflow int.
    /// </summary>
    private UnitBoostOtherDialogAdapter(BuildingV2 b) : this(GameUtils.exchangeMiliSecond2Diamond((long)b.remainTime * 1000L), b) { }
    public UnitBoostOtherDialogAdapter(int cost, BuildingV2 b_upgradingUnit)
    {
        this.clientCost = cost;
        this.b_upgradingUnit = b_upgradingUnit as AcademyV2;
    }

    public override string getTitle()
    {
        return new SagesAreBusyLanguage().getText();
    }

    public override string getInfo()
    {

        return new DoYouWantBoostUnitLanguage().getText();
    }

    public override string getButtonText()
    {
        return clientCost.ToString();
    }

    public override void onClickedButton()
    {
        if (b_upgradingUnit.buildingState == BuildingState.UpgradingUnit)
        {
            if (!SmartFoxConnection.isEnoughDiamond(clientCost))
            {
                GetMoreDiamondDialog.static_show(OverlayCanvasController.getIns().transform);
            }
            else
            {
                HomeSceneController.instance.clientBoostUnit(
                    QueueManager.unitType,
                    clientCost
                );
            }
        }
        else
        {
            new UpgradingHasBeenCompletedNotifycationAdapter().show();
        }
    }
}
