/// <summary>
/// Confirmation dialog for paying diamonds to speed up a unit upgrade at a cost the caller
/// supplies. A click boosts QueueManager.unitType while the academy is still upgrading a unit, then
/// records the spend for tracking; otherwise a completion notice appears. The building must be an
/// AcademyV2, or the as cast leaves the field null.
/// </summary>
public class UnitBoostDialogAdapter : BaseInstantDialogAdapter
{
    private int clientCost;
    private AcademyV2 building;

    public UnitBoostDialogAdapter(int cost, BuildingV2 building)
    {
        this.building = building as AcademyV2;
        this.clientCost = cost;
    }

    public override string getTitle()
    {
        return new TitleBoostUpgradeLanguage().getText();
    }

    public override string getInfo()
    {
        return new NoteBoostProgressDiamondsLanguage().getText();
    }

    public override string getButtonText()
    {
        return clientCost.ToString();
    }

    public override void onClickedButton()
    {
        if (building.buildingState == BuildingState.UpgradingUnit)
        {
            HomeSceneController.instance.clientBoostUnit(QueueManager.unitType, this.clientCost);
            new TrackingSpendDiamond(SpendDiamondType.boost).tracking();
        }
        else
        {
            new UpgradingHasBeenCompletedNotifycationAdapter().show();
        }
    }
}
