/// <summary>
/// Builds the context menu for a vault, which can only be created from a building object. It uses
/// the shared rules: information alone while a server command is pending, then buttons chosen by
/// the upgrade and Normal states. getText prices the instant button from the remaining time and
/// stores the price, which onClickedOn checks and passes to the boost dialog, so the label must
/// come first. Unlike several sibling menus, instant finish and cancel act here only while the
/// state is still UpgradingBuilding at click time. Every press ends by deselecting the building.
/// </summary>
public class VaultMenuAdapter : BaseMenuAdapter {
    private BuildingV2 building;

    private int diamond;

    public VaultMenuAdapter(BuildingV2 building) {
        this.building = building;
    }

    public override string[] getButtonList() {
        string[] array;
        // A pending server command narrows the menu to information and logs the slow response, so
        // no vault action can begin meanwhile.
        if (HomeSceneController.instance.isSendingCommand2Server()) {
            new BuildingSlowMessageTracking().tracking();
            array = new string[] {
                "Button-Build-Information-Normal",
                null,
                null,
                null
            };
        } else {
            // An upgrade in progress gives cancel and instant finish; Normal gives information and
            // upgrade; any other state gives information alone.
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
            // The cast to long precedes the ×1000 step, so 60 seconds becomes 60000 ms; the price
            // is cached for the click handler.
            this.diamond = GameUtils.exchangeMiliSecond2Diamond((long)this.building.remainTime * 1000L);
            result = this.diamond.ToString();
        } else {
            // Other buttons fall back to the base label.
            result = base.getText(buttonType);
        }
        return result;
    }

    public override void onClickedOn(string buttonType) {
        if (string.Equals("Button-Build-Instant-Normal", buttonType)) {
            // The state is checked again when clicked; if the upgrade is no longer running,
            // nothing opens.
            if (this.building.buildingState == BuildingState.UpgradingBuilding) {
                // Affordability is judged on the price stored by getText.
                if (!SmartFoxConnection.isEnoughDiamond(this.diamond)) {
                    GetMoreDiamondDialog.static_show(OverlayCanvasController.getIns().transform);
                } else {
                    BaseInstantDialogAdapter adapter = new BuildingBoostDialogAdapter(this.building, this.diamond);
                    InstantDialog.static_Show(adapter, OverlayCanvasController.getIns().transform);
                }
            }
        } else {
            if (string.Equals("Button-Build-Upgrade-Normal", buttonType)) {
                BaseUpgradeDialogAdapter adapter2 = new VaultUpgradeDialogAdapter(this.building);
                BuildingUpgradeDialog.static_Show(adapter2, OverlayCanvasController.getIns().transform);
            } else {
                if (string.Equals("Button-Build-Information-Normal", buttonType)) {
                    BaseInfoDialogAdapter adapter3 = new VaultInfoDialogAdapter(this.building);
                    BuildingInfo.static_Show(adapter3, OverlayCanvasController.getIns().transform);
                } else {
                    if (string.Equals("Button-Cancel-Normal", buttonType)) {
                        // Cancel is ignored unless the vault is still upgrading.
                        if (this.building.buildingState == BuildingState.UpgradingBuilding) {
                            BaseInstantDialogAdapter adapter4 = new BuildingCancelDialogAdapter(this.building);
                            InstantDialog.static_Show(adapter4, OverlayCanvasController.getIns().transform);
                        }
                    }
                }
            }
        }
        // Runs after every branch, so any press clears the selection.
        HomeSceneController.instance.unSelectedGameObject();
    }
}
