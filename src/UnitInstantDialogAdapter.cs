/*
 * Adapter for a popup offering to finish a unit upgrade at once. The button shows the given cost,
 * and confirming sends the instant request for that unit type and records an instant spend.
 */
using UnityEngine;

public class UnitInstantDialogAdapter : BaseInstantDialogAdapter
{
    private int cost;
    private int unitType;
    public UnitInstantDialogAdapter(int unitType, int cost)
    {
        this.cost = cost;
        this.unitType = unitType;
    }
    public override string getTitle()
    {
        return new InstantUpgradeLanguage().getText();
    }
    public override string getInfo()
    {
        return new DoYouWantInstantUnitLanguage().getText();
    }
    public override string getButtonText()
    {
        return cost + "";
    }
    public override void onClickedButton()
    {
        HomeSceneController.instance.clientInstantUnit(unitType);
        TrackingSpendDiamond tsd = new TrackingSpendDiamond(SpendDiamondType.instant);
        tsd.tracking();
    }
}
