/// <summary>
/// Builds the context menu for a gunship building in the home scene. getButtonList chooses up to
/// two buttons, placed in a fixed four-slot array, based on whether a server command is pending and
/// on the building's state. getText labels the instant-finish button with a diamond price, and
/// onClickedOn opens the dialog that matches the pressed key. The diamond field links these two
/// methods: getText computes and stores the price, and onClickedOn checks and passes on that stored
/// value, so the instant label must be requested before that button is clicked or the price is
/// still zero. Every click then clears the scene selection.
/// </summary>
public class GunshipMenuAdapter : BaseMenuAdapter {
    private BuildingV2 building;

    private int diamond;

    /// <summary>
    /// Looks up the building by id through the scene controller and passes it to the building
    /// constructor.
    /// </summary>
    public GunshipMenuAdapter(int buildingId) : this(HomeSceneController.instance.getById(buildingId)) { }
    public GunshipMenuAdapter(BuildingV2 building) {
        this.building = building;
    }

    public override string[] getButtonList() {
        string[] array;
        // While a command to the server is still pending, the slow response is reported and only
        // the information button is offered, so no upgrade, cancel or boost can start until the
        // command finishes.
        if (HomeSceneController.instance.isSendingCommand2Server()) {
            new BuildingSlowMessageTracking().tracking();
            // The array always has four entries, and null fills each unused slot.
            array = new string[] {
                "Button-Build-Information-Normal",
                null,
                null,
                null
            };
        } else {
            // An upgrade in progress offers cancel and instant finish, the Normal state offers
            // information and upgrade, and any other state falls through to information alone.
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
            // remainTime is cast to long before it is multiplied, so the conversion to
            // milliseconds runs in 64 bits; for example, 90 becomes 90000. The price is kept in
            // diamond for onClickedOn.
            this.diamond = GameUtils.exchangeMiliSecond2Diamond((long)this.building.remainTime * 1000L);
            result = this.diamond.ToString();
        } else {
            // No other button gets a label from this adapter.
            result = string.Empty;
        }
        return result;
    }

    public override void onClickedOn(string buttonType) {
        if (string.Equals("Button-Build-Upgrade-Normal", buttonType)) {
            BaseUpgradeDialogAdapter adapter = new GunShipUpgradeDialogAdapter(this.building);
            BuildingUpgradeDialog.static_Show(adapter, OverlayCanvasController.getIns().transform);
        } else {
            if (string.Equals("Button-Build-Information-Normal", buttonType)) {
                BaseInfoDialogAdapter adapter2 = new GunshipInfoDialogAdapter(this.building);
                BuildingInfo.static_Show(adapter2, OverlayCanvasController.getIns().transform);
            } else {
                if (string.Equals("Button-Build-Instant-Normal", buttonType)) {
                    // Uses the price stored by getText; if the player cannot afford it, the
                    // get-more-diamonds dialog opens in place of the boost dialog.
                    if (!SmartFoxConnection.isEnoughDiamond(this.diamond)) {
                        GetMoreDiamondDialog.static_show(OverlayCanvasController.getIns().transform);
                    } else {
                        BaseInstantDialogAdapter adapter3 = new BuildingBoostDialogAdapter(this.building, this.diamond);
                        InstantDialog.static_Show(adapter3, OverlayCanvasController.getIns().transform);
                    }
                } else {
                    if (string.Equals("Button-Cancel-Normal", buttonType)) {
                        // Cancelling goes through the instant dialog with a cancel adapter rather
                        // than acting here.
                        BaseInstantDialogAdapter adapter4 = new BuildingCancelDialogAdapter(this.building);
                        InstantDialog.static_Show(adapter4, OverlayCanvasController.getIns().transform);
                    }
                }
            }
        }
        // Runs after every branch, including keys that match nothing, so any press deselects the
        // building.
        HomeSceneController.instance.unSelectedGameObject();
    }
}
