/*
 * Starts upgrading one unit on click, provided the academy level allows it. The builders are then
 * checked in order. If building 81 is upgrading, a boost dialog priced from its remaining time is
 * shown. If the spell or unit builder is busy, a dialog about that builder is shown. Only when
 * none of these apply is the upgrade request queued to the server.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Make upgrade event to a unit.
/// </summary>
[RequireComponent(typeof(Button))]
[DisallowMultipleComponent]
public class UnitUpgradeButton : MonoBehaviour
{
    public int unitType;

    public Button button { get { return GetComponent<Button>(); } }
    /// <summary>
    /// Looked up from the connection on each access, so the button always uses the current data for
    /// the configured unit type.
    /// </summary>
    public SFSUnit sfsUnit { get { return SmartFoxConnection.getIns().userUnits[unitType]; } }

    private void Start()
    {
        button.onClick.AddListener(() =>
        {
            {
                var academyLevel = SmartFoxConnection.getIns().userBuildings[81].buildingLevel;
                var canUpgradeUnit = GameUtils.canUpgradeUnit(academyLevel, sfsUnit.unitType, sfsUnit.unitLevel);
                if (canUpgradeUnit)
                {
                    var unitData = MasterDataController.instance.unitDatas;
                    var unitUpgradeData = unitData[sfsUnit.unitIdWithLevel + 1];

                    // The first matching case wins, so a running upgrade of the building whose
                    // level was read as the academy level is reported before a busy spell or unit
                    // builder.
                    if (SmartFoxConnection.getIns().userBuilder.isUpgradeBuilding(81))
                    {
                        var finishTime = SmartFoxConnection.getIns().userBuilder.getBuildingFinishTime(81);
                        // Remaining time is the finish time minus now; for example, a finish of
                        // 90000 and a now of 30000 leave 60000 to convert into a diamond price.
                        var remainTime = finishTime - GameUtils.getCurrentTimeJava();
                        var diamondCost = GameUtils.exchangeMiliSecond2Diamond(remainTime);
                        var dialogAdapter = new BuildingBoostDialogAdapter(81, diamondCost);
                        InstantDialog.static_Show(dialogAdapter, OverlayCanvasController.getIns().transform);
                    }
                    else if (!SmartFoxConnection.getIns().userBuilder.isSpellBuilderAvailable)
                    {
                        var dialogAdapter = new SpellBoostOtherDialogAdapter();
                        InstantDialog.static_Show(dialogAdapter, OverlayCanvasController.getIns().transform);
                    }
                    else if (!SmartFoxConnection.getIns().userBuilder.isUnitBuilderAvailable)
                    {
                        var dialogAdapter = new UnitBoostOtherDialogAdapter();
                        InstantDialog.static_Show(dialogAdapter, OverlayCanvasController.getIns().transform);
                    }

                    else
                    {
                        var message = UnitMessage.Upgrade.InputMessage.builder()
                    .withUnitType(sfsUnit.unitType)
                    .build();

                        // False means the request was not queued; the user sees a busy notice and
                        // nothing else changes.
                        var isMessageOk = SmartFoxConnection.getIns().sendMessageInQueue("uu", message);
                        if (!isMessageOk)
                        {
                            var notification = new NetworkMessageQueueBusyNotificationAdapter();
                            notification.show();
                        }
                    }

                }
                else
                {
                    // The notice is built with the academy level that was just read.
                    var notification = new RequiredAcademyLevel(academyLevel);
                    notification.show();
                }
            }

        });

    }
}
