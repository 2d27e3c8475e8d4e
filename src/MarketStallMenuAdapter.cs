/// <summary>
/// Builds the context menu for a market stall, which can only be created from a building object.
/// getButtonList offers information alone while a server command is pending, and otherwise picks
/// buttons from the upgrade state. getText turns the remaining time into a diamond price for the
/// instant button and stores it in diamond. onClickedOn relies on that stored price when it decides
/// between the boost dialog and the get-more-diamonds dialog, so the label must be fetched before
/// the click. Each press ends by deselecting the building.
/// </summary>
public class MarketStallMenuAdapter : BaseMenuAdapter {
    private BuildingV2 building;

    private int diamond;

    public MarketStallMenuAdapter(BuildingV2 building) {
        this.building = building;
    }

    public override string[] getButtonList() {
        string[] array;
        // A pending server command reduces the menu to information and records a slow-message
        // event, so no change to the stall can be started meanwhile.
        if (HomeSceneController.instance.isSendingCommand2Server()) {
            new BuildingSlowMessageTracking().tracking();
            // Four slots are always returned, with null in the empty ones.
            array = new string[] {
                "Button-Build-Information-Normal",
                null,
                null,
                null
            };
        } else {
            // During an upgrade the stall offers cancel and instant finish, in the Normal state it
            // offers information and upgrade, and any other state gets information only.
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
            // Converts seconds to milliseconds after widening to long, so 45 becomes 45000 without
            // int overflow, and caches the resulting price for the click handler.
            this.diamond = GameUtils.exchangeMiliSecond2Diamond((long)this.building.remainTime * 1000L);
            result = this.diamond.ToString();
        } else {
            // Buttons other than instant finish carry no text.
            result = string.Empty;
        }
        return result;
    }

    public override void onClickedOn(string buttonType) {
        if (string.Equals("Button-Build-Upgrade-Normal", buttonType)) {
            BaseUpgradeDialogAdapter adapter = new MarketUpgradeDialogAdapter(this.building);
            BuildingUpgradeDialog.static_Show(adapter, OverlayCanvasController.getIns().transform);
        } else {
            if (string.Equals("Button-Build-Information-Normal", buttonType)) {
                BaseInfoDialogAdapter adapter2 = new MarketStallInfoDialogAdapter(this.building);
                BuildingInfo.static_Show(adapter2, OverlayCanvasController.getIns().transform);
            } else {
                if (string.Equals("Button-Build-Instant-Normal", buttonType)) {
                    // The affordability test uses the cached price; a click without an earlier
                    // getText call tests zero.
                    if (!SmartFoxConnection.isEnoughDiamond(this.diamond)) {
                        GetMoreDiamondDialog.static_show(OverlayCanvasController.getIns().transform);
                    } else {
                        BaseInstantDialogAdapter adapter3 = new BuildingBoostDialogAdapter(this.building, this.diamond);
                        InstantDialog.static_Show(adapter3, OverlayCanvasController.getIns().transform);
                    }
                } else {
                    if (string.Equals("Button-Cancel-Normal", buttonType)) {
                        // Cancel opens the instant dialog with a cancel adapter instead of
                        // cancelling directly.
                        BaseInstantDialogAdapter adapter4 = new BuildingCancelDialogAdapter(this.building);
                        InstantDialog.static_Show(adapter4, OverlayCanvasController.getIns().transform);
                    }
                }
            }
        }
        // Reached after every branch, including unmatched keys.
        HomeSceneController.instance.unSelectedGameObject();
    }
}
