/// <summary>
/// Builds the academy's unit-research menu. The academy's state chooses the buttons: UpgradingUnit
/// gives cancel, research and instant finish, Normal gives information, research and upgrade, and
/// any other state gives information only. getText stores the diamond price that onClickedOn checks
/// before opening the unit boost dialog, so the instant label has to be fetched first. Cancel and
/// instant finish act only while UpgradingUnit holds at click time, and any click clears the scene
/// selection.
/// </summary>
public class UnitMenuAdapter : BaseMenuAdapter {
    private BuildingV2 building;
    private int diamond;

    /// <summary>
    /// The parameterless form fetches the academy by its fixed id.
    /// </summary>
    public UnitMenuAdapter() : this(HomeSceneController.instance.getById((int)BuildingId.ACADEMY)) { }
    public UnitMenuAdapter(BuildingV2 building) {
        this.building = building;
    }

    public override string[] getButtonList() {
        string[] array;
        // The state alone decides the list; the server-pending flag is not consulted.
        if (this.building.buildingState == BuildingState.UpgradingUnit) {
            array = new string[] {
                "Button-Cancel-Normal",
                "Button-Research-Normal",
                "Button-Build-Instant-Normal",
                null
            };
        } else {
            if (this.building.buildingState == BuildingState.Normal) {
                array = new string[] {
                    "Button-Build-Information-Normal",
                    "Button-Research-Normal",
                    "Button-Build-Upgrade-Normal",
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
        return array;
    }

    public override string getText(string buttonType) {
        string result;
        if (string.Equals("Button-Build-Instant-Normal", buttonType)) {
            // The conversion widens remainTime to long first, so 1500 seconds becomes 1500000 ms
            // in 64 bits; the price is cached for onClickedOn.
            this.diamond = GameUtils.exchangeMiliSecond2Diamond((long)this.building.remainTime * 1000L);
            result = this.diamond.ToString();
        } else {
            // Other buttons take the base label.
            result = base.getText(buttonType);
        }
        return result;
    }

    public override void onClickedOn(string buttonType) {
        if (string.Equals("Button-Research-Normal", buttonType)) {
            // Research opens the academy research dialog with the stored building.
            ShowDialogController.showAcademyResearchDialog(building);
        } else {
            if (string.Equals("Button-Build-Instant-Normal", buttonType)) {
                // The instant button does nothing unless a unit upgrade is still running.
                if (this.building.buildingState == BuildingState.UpgradingUnit) {
                    if (!SmartFoxConnection.isEnoughDiamond(this.diamond)) {
                        GetMoreDiamondDialog.static_show(OverlayCanvasController.getIns().transform);
                    } else {
                        BaseInstantDialogAdapter adapter = new UnitBoostDialogAdapter(this.diamond, this.building);
                        InstantDialog.static_Show(adapter, OverlayCanvasController.getIns().transform);
                    }
                }
            } else {
                if (string.Equals("Button-Build-Upgrade-Normal", buttonType)) {
                    // Upgrade and information reuse the academy's own dialog adapters.
                    BaseUpgradeDialogAdapter adapter2 = new AcademyUpgradeDialogAdapter(this.building);
                    BuildingUpgradeDialog.static_Show(adapter2, OverlayCanvasController.getIns().transform);
                } else {
                    if (string.Equals("Button-Build-Information-Normal", buttonType)) {
                        BaseInfoDialogAdapter adapter3 = new AcademyInfoDialogAdapter(this.building);
                        BuildingInfo.static_Show(adapter3, OverlayCanvasController.getIns().transform);
                    } else {
                        if (string.Equals("Button-Cancel-Normal", buttonType)) {
                            if (this.building.buildingState == BuildingState.UpgradingUnit) {
                                // The explicit cast requires the building to be an AcademyV2; any
                                // other type throws InvalidCastException here.
                                BaseInstantDialogAdapter adapter4 = new UnitCancelDialogAdapter((AcademyV2)this.building);
                                InstantDialog.static_Show(adapter4, OverlayCanvasController.getIns().transform);
                            }
                        }
                    }
                }
            }
        }
        HomeSceneController.instance.unSelectedGameObject();
    }
}
