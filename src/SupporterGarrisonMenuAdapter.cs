/// <summary>
/// Builds the context menu for a supporter garrison. While a server command is pending, only
/// information is offered; otherwise the upgrade state and the Normal state decide the buttons, and
/// the Normal state includes a defence button that opens the unit-choosing dialog. getText converts
/// the remaining time into a diamond price and keeps it, and onClickedOn tests and forwards that
/// kept price, so the instant label must be read before its button is pressed. Each press finishes
/// by clearing the selection.
/// </summary>
public class SupporterGarrisonMenuAdapter : BaseMenuAdapter {
    private BuildingV2 building;

    private int diamond;

    /// <summary>
    /// Finds the building by id on the scene controller and forwards it.
    /// </summary>
    public SupporterGarrisonMenuAdapter(int buildingId) : this(HomeSceneController.instance.getById(buildingId)) { }
    public SupporterGarrisonMenuAdapter(BuildingV2 building) {
        this.building = building;
    }

    public override string[] getButtonList() {
        string[] array;
        // A pending server command limits the menu to information and logs the delay, so nothing
        // can change the garrison until the command completes.
        if (HomeSceneController.instance.isSendingCommand2Server()) {
            new BuildingSlowMessageTracking().tracking();
            array = new string[] {
                "Button-Build-Information-Normal",
                null,
                null,
                null
            };
        } else {
            // During an upgrade the buttons are cancel and instant finish.
            if (this.building.buildingState == BuildingState.UpgradingBuilding) {
                array = new string[] {
                    "Button-Cancel-Normal",
                    "Button-Build-Instant-Normal",
                    null,
                    null
                };
            } else {
                // The Normal state adds defence in the third slot; any other state shows only
                // information.
                if (this.building.buildingState == BuildingState.Normal) {
                    array = new string[] {
                        "Button-Build-Information-Normal",
                        "Button-Build-Upgrade-Normal",
                        "Button-Defence-Normal",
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
            // Multiplying after the cast to long keeps the millisecond count in 64 bits; 120
            // seconds gives 120000. The price is cached for the click.
            this.diamond = GameUtils.exchangeMiliSecond2Diamond((long)this.building.remainTime * 1000L);
            result = this.diamond.ToString();
        } else {
            // Every other button has an empty label.
            result = string.Empty;
        }
        return result;
    }

    public override void onClickedOn(string buttonType) {
        // Defence passes the building to the dialog for choosing defending units.
        if (string.Equals("Button-Defence-Normal", buttonType)) {
            ShowDialogController.showDefCamChooseUnitDialog(this.building);
        } else {
            if (string.Equals("Button-Build-Upgrade-Normal", buttonType)) {
                BaseUpgradeDialogAdapter adapter = new SupporterGarrisonUpgradeDialogAdapter(this.building);
                BuildingUpgradeDialog.static_Show(adapter, OverlayCanvasController.getIns().transform);
            } else {
                if (string.Equals("Button-Build-Instant-Normal", buttonType)) {
                    // The check reads the cached price and does not recompute it.
                    if (!SmartFoxConnection.isEnoughDiamond(this.diamond)) {
                        GetMoreDiamondDialog.static_show(OverlayCanvasController.getIns().transform);
                    } else {
                        BaseInstantDialogAdapter adapter2 = new BuildingBoostDialogAdapter(this.building, this.diamond);
                        InstantDialog.static_Show(adapter2, OverlayCanvasController.getIns().transform);
                    }
                } else {
                    if (string.Equals("Button-Cancel-Normal", buttonType)) {
                        BaseInstantDialogAdapter adapter3 = new BuildingCancelDialogAdapter(this.building);
                        InstantDialog.static_Show(adapter3, OverlayCanvasController.getIns().transform);
                    } else {
                        // Information opens the supporter garrison info dialog.
                        if (string.Equals("Button-Build-Information-Normal", buttonType)) {
                            BaseInfoDialogAdapter adapter4 = new SupporterGarrisonInfoDialogAdapter(this.building);
                            BuildingInfo.static_Show(adapter4, OverlayCanvasController.getIns().transform);
                        }
                    }
                }
            }
        }
        // Reached on every press, including unknown keys.
        HomeSceneController.instance.unSelectedGameObject();
    }
}
