/*
 * Adapter for a popup asking whether to cancel the queued unit upgrade. It shows half the unit's
 * up_cost with a coin icon, and it cancels only if the academy is still upgrading.
 */
using UnityEngine;

public class UnitCancelDialogAdapter : BaseInstantDialogAdapter
{
    private int cost;
    private AcademyV2 academy;
    public UnitCancelDialogAdapter(AcademyV2 academy)
    {
        this.academy = academy;
    }
    public override string getTitle()
    {
        return new StopUpgradeLanguage().getText();
    }
    public override string getInfo()
    {
        return new DoYouWantCancelCost().getText();
    }
    public override string getCancel()
    {
        int type = QueueManager.unitType;
        int lv = QueueManager.unitLv;
        int id = UnitManager.getID(type, lv);
        int upCost = RuntimeCenterData.UNIT.GetSFSObject(id + "").GetInt("up_cost");

        // upCost / 2 is integer division, so FloorToInt gets an already truncated value: 75 gives
        // 37.
        cost = Mathf.FloorToInt(upCost / 2);
        return cost + "";
    }
    public override Sprite getIcon()
    {
        return AtlasController.instance.uiAtlas.getSpriteByName("Coin-1");
    }
    public override string getButtonText()
    {
        return new CancelLanguage().getText();
    }
    public override void onClickedButton()
    {
        // The upgrade may have finished while the popup was open; in that case a notice is shown
        // instead of sending the cancel.
        if (academy.buildingState == BuildingState.UpgradingUnit)
        {
            HomeSceneController.instance.clientCancelUnit(QueueManager.unitType);
        }
        else
        {
            new UpgradingHasBeenCompletedNotifycationAdapter().show();
        }
    }
}
