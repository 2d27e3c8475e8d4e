/*
 * On click, tries to finish the next upgrade of one unit instantly for diamonds. It first checks
 * that the academy level allows the upgrade. It then prices the instant finish from the next
 * level's cost and time. The request is sent through the server message queue only if the player
 * has enough diamonds.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Make Instant event to a unit.
/// </summary>
[RequireComponent(typeof(Button))]
[DisallowMultipleComponent]
public class UnitInstantButton : MonoBehaviour
{
    public int unitType;

    public Button button { get { return GetComponent<Button>(); } }

    /// <summary>
    /// Read afresh from the connection on each access, so it reflects the unit's current level.
    /// </summary>
    public SFSUnit sfsUnit { get { return SmartFoxConnection.getIns().userUnits[unitType]; } }

    private void Start()
    {
        button.onClick.AddListener(() =>
        {
            var academyLevel = SmartFoxConnection.getIns().userBuildings[81].buildingLevel;
            var canUpgradeUnit = GameUtils.canUpgradeUnit(academyLevel, sfsUnit.unitType, sfsUnit.unitLevel);
            if (canUpgradeUnit)
            {

            // The next level's master data is keyed by the current id plus one.
            var upgradeCost = MasterDataController.instance.unitDatas[sfsUnit.unitIdWithLevel + 1].upCost;
            var upgradeTimes = MasterDataController.instance.unitDatas[sfsUnit.unitIdWithLevel + 1].upTime;

            var diamondCost = GameUtils.getInstantCost(upgradeCost, upgradeTimes);
            var isEnoughDiamond = SmartFoxConnection.getIns().userVariableController.isEnoughDiamond(diamondCost);
            if (isEnoughDiamond)
            {
                var message = UnitMessage.Instant.InputMessage.builder()
                .withUnitType(sfsUnit.unitType)
                .build();

                // A false result means the request was not queued, and the user is told the queue
                // is busy.
                var isMessageOk = SmartFoxConnection.getIns().sendMessageInQueue("ui", message);
                if (!isMessageOk)
                {
                    var notification = new NetworkMessageQueueBusyNotificationAdapter();
                    notification.show();
                }

            }
            else
            {
                // Without enough diamonds, a dialog to get more is opened instead.
                GetMoreDiamondDialog.static_show(OverlayCanvasController.getIns().transform);
            }

            }
            else
            {
                var notification = new RequiredAcademyLevel(academyLevel);
                notification.show();
            }
        });
    }

}
