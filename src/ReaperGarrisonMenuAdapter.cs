/// <summary>
/// Builds the context menu for a reaper garrison. It follows the same pending-command and state
/// rules as the other building menus, but the Normal state adds a defence button in the third slot,
/// which opens the dialog for choosing defending units. getText computes the instant-finish diamond
/// price from the remaining time and stores it. onClickedOn then checks that stored price before it
/// opens the boost dialog, so the label has to be fetched first. After any press, the building is
/// deselected.
/// </summary>
public class ReaperGarrisonMenuAdapter : BaseMenuAdapter {
    private BuildingV2 building;

    private int diamond;

    /// <summary>
    /// Resolves the id on the scene controller and passes the building on.
    /// </summary>
    public ReaperGarrisonMenuAdapter(int buildingId) : this(HomeSceneController.instance.getById(buildingId)) { }
    public ReaperGarrisonMenuAdapter(BuildingV2 building) {
        this.building = building;
    }

    public override string[] getButtonList() {
        string[] array;
        // With a server command pending, the menu shows information alone and logs the slow
        // response, so no action that changes the garrison is available.
        if (HomeSceneController.instance.isSendingCommand2Server()) {
            new BuildingSlowMessageTracking().tracking();
            array = new string[] {
                "Button-Build-Information-Normal",
                null,
                null,
                null
            };
        } else {
            // UpgradingBuilding offers cancel and instant finish; other states other than Normal
            // drop to information only.
            if (this.building.buildingState == BuildingState.UpgradingBuilding) {
                array = new string[] {
                    "Button-Cancel-Normal",
                    "Button-Build-Instant-Normal",
                    null,
                    null
                };
            } else {
                // Normal is the only state that exposes defence, next to information and upgrade.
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
            // The cast to long happens before multiplying by 1000, so 300 seconds becomes 300000
            // ms in 64-bit arithmetic; the price is kept for onClickedOn.
            this.diamond = GameUtils.exchangeMiliSecond2Diamond((long)this.building.remainTime * 1000L);
            result = this.diamond.ToString();
        } else {
            // All other buttons get empty text.
            result = string.Empty;
        }
        return result;
    }

    public override void onClickedOn(string buttonType) {
        // The defence button hands the building to the unit-choosing dialog.
        if (string.Equals("Button-Defence-Normal", buttonType)) {
            ShowDialogController.showDefCamChooseUnitDialog(this.building);
        } else {
            if (string.Equals("Button-Build-Upgrade-Normal", buttonType)) {
                BaseUpgradeDialogAdapter adapter = new ReaperGarrisonUpgradeDialogAdapter(this.building);
                BuildingUpgradeDialog.static_Show(adapter, OverlayCanvasController.getIns().transform);
            } else {
                if (string.Equals("Button-Build-Instant-Normal", buttonType)) {
                    // Affordability is judged on the price stored by the last getText call.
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
                        // Information is matched last in this chain, but the order does not change
                        // the result because each key matches at most one branch.
                        if (string.Equals("Button-Build-Information-Normal", buttonType)) {
                            BaseInfoDialogAdapter adapter4 = new ReaperGarrisonInfoDialogAdapter(this.building);
                            BuildingInfo.static_Show(adapter4, OverlayCanvasController.getIns().transform);
                        }
                    }
                }
            }
        }
        // Executed after every branch, so any press clears the selection.
        HomeSceneController.instance.unSelectedGameObject();
    }
}
