/// <summary>
/// Provides the context menu for an observatory building. The button list depends first on whether
/// a server command is pending and then on the building's state, and it is always four slots padded
/// with null. getText prices the instant-finish button by converting the remaining time to
/// milliseconds and then to diamonds, and it remembers that price. onClickedOn reuses the
/// remembered price to choose between the boost dialog and the get-more-diamonds dialog, so the
/// instant label must be requested before that button is pressed. Any press clears the current
/// selection afterwards.
/// </summary>
public class ObservatoryMenuAdapter : BaseMenuAdapter {
    private BuildingV2 building;

    private int diamond;

    /// <summary>
    /// Fetches the building from the scene controller by id and passes it to the other constructor.
    /// </summary>
    public ObservatoryMenuAdapter(int buildingId) : this(HomeSceneController.instance.getById(buildingId)) { }
    public ObservatoryMenuAdapter(BuildingV2 building) {
        this.building = building;
    }

    public override string[] getButtonList() {
        string[] array;
        // While a server command is still in flight, the slow response is tracked and only
        // information is shown, which blocks upgrade, cancel and boost until it returns.
        if (HomeSceneController.instance.isSendingCommand2Server()) {
            new BuildingSlowMessageTracking().tracking();
            array = new string[] {
                "Button-Build-Information-Normal",
                null,
                null,
                null
            };
        } else {
            // The UpgradingBuilding state yields cancel and instant finish, the Normal state
            // yields information and upgrade, and every other state yields information only.
            if (this.building.buildingState == BuildingState.UpgradingBuilding) {
                array = new string[] {
                    "Button-Cancel-Normal",
                    "Button-Build-Instant-Normal",
                    null,
                    null
                };
            } else {
                if (this.building.buildingState == BuildingState.Normal) {
                    array = new string[] {
                        "Button-Build-Information-Normal",
                        "Button-Build-Upgrade-Normal",
                        null,
                        null
                    };
                } else {
                    array = new string[] {
                        "Button-Build-Information-Normal",
                        null,
                        null,
                        null
                    };
                }
            }
        }
        return array;
    }

    public override string getText(string buttonType) {
        string result;
        if (string.Equals("Button-Build-Instant-Normal", buttonType)) {
            // Widening to long before the multiplication keeps the millisecond value in 64 bits;
            // for example, 600 seconds becomes 600000. The price stays in diamond for onClickedOn.
            this.diamond = GameUtils.exchangeMiliSecond2Diamond((long)this.building.remainTime * 1000L);
            result = this.diamond.ToString();
        } else {
            // Only the instant button has a label.
            result = string.Empty;
        }
        return result;
    }

    public override void onClickedOn(string buttonType) {
        if (string.Equals("Button-Build-Upgrade-Normal", buttonType)) {
            BaseUpgradeDialogAdapter adapter = new ObservatoryUpgradeDialogAdapter(this.building);
            BuildingUpgradeDialog.static_Show(adapter, OverlayCanvasController.getIns().transform);
        } else {
            if (string.Equals("Button-Build-Information-Normal", buttonType)) {
                BaseInfoDialogAdapter adapter2 = new ObservatoryInfoDialogAdapter(this.building);
                BuildingInfo.static_Show(adapter2, OverlayCanvasController.getIns().transform);
            } else {
                if (string.Equals("Button-Build-Instant-Normal", buttonType)) {
                    // Checks the price last stored by getText rather than recomputing it.
                    if (!SmartFoxConnection.isEnoughDiamond(this.diamond)) {
                        GetMoreDiamondDialog.static_show(OverlayCanvasController.getIns().transform);
                    } else {
                        BaseInstantDialogAdapter adapter3 = new BuildingBoostDialogAdapter(this.building, this.diamond);
                        InstantDialog.static_Show(adapter3, OverlayCanvasController.getIns().transform);
                    }
                } else {
                    if (string.Equals("Button-Cancel-Normal", buttonType)) {
                        // Cancelling is handed to the instant dialog with a cancel adapter.
                        BaseInstantDialogAdapter adapter4 = new BuildingCancelDialogAdapter(this.building);
                        InstantDialog.static_Show(adapter4, OverlayCanvasController.getIns().transform);
                    }
                }
            }
        }
        // Runs for every key, matched or not.
        HomeSceneController.instance.unSelectedGameObject();
    }
}
