/// <summary>
/// Serves the context menu for the tower buildings, one class covering several tower kinds. The
/// list follows the shared pending-command and state rules, and the Normal state adds a defence
/// button that opens the tower-choosing dialog. For upgrade and information, the building id
/// selects a kind-specific dialog adapter: ids 61 to 64 each map to their own adapter, and any
/// other id opens nothing. getText stores the instant-finish diamond price that onClickedOn later
/// checks, so the label must be requested before the click. Every press ends by deselecting the
/// building.
/// </summary>
public class TowerMenuAdapter : BaseMenuAdapter {
    private BuildingV2 building;

    private int diamond;

    /// <summary>
    /// Looks up the tower by id and passes it to the building constructor.
    /// </summary>
    public TowerMenuAdapter(int buildingId) : this(HomeSceneController.instance.getById(buildingId)) { }
    public TowerMenuAdapter(BuildingV2 building) {
        this.building = building;
    }

    public override string[] getButtonList() {
        string[] array;
        // While a server command is pending, the slow response is tracked and only information is
        // listed, so no tower change can start.
        if (HomeSceneController.instance.isSendingCommand2Server()) {
            new BuildingSlowMessageTracking().tracking();
            array = new string[] {
                "Button-Build-Information-Normal",
                null,
                null,
                null
            };
        } else {
            // An upgrade in progress offers cancel and instant finish.
            if (this.building.buildingState == BuildingState.UpgradingBuilding) {
                array = new string[] {
                    "Button-Cancel-Normal",
                    "Button-Build-Instant-Normal",
                    null,
                    null
                };
            } else {
                // Only the Normal state offers defence, alongside information and upgrade; other
                // states show information alone.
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
            // remainTime is widened to long before the multiplication, so 240 seconds becomes
            // 240000 ms; the price is kept in diamond.
            this.diamond = GameUtils.exchangeMiliSecond2Diamond((long)this.building.remainTime * 1000L);
            result = this.diamond.ToString();
        } else {
            result = string.Empty;
        }
        return result;
    }

    public override void onClickedOn(string buttonType) {
        // Defence opens the tower-choosing dialog for this building.
        if (string.Equals("Button-Defence-Normal", buttonType)) {
            ShowDialogController.showChooseTowerDialog(this.building);
        } else {
            if (string.Equals("Button-Build-Upgrade-Normal", buttonType)) {
                // The upgrade dialog depends on which tower this is; the id decides which adapter
                // is built.
                int id = this.building.id;
                switch (id) {
                // For example, id 61 builds a CannonTowerUpgradeDialogAdapter. An id outside 61 to
                // 64 matches no case, so no dialog appears.
                case 61:
                    BaseUpgradeDialogAdapter adapter = new CannonTowerUpgradeDialogAdapter(this.building);
                    BuildingUpgradeDialog.static_Show(adapter, OverlayCanvasController.getIns().transform);
                    break;
                case 62:
                    // adapter was declared in the first case section and stays in scope for the
                    // whole switch block; each section assigns it before use.
                    adapter = new ThunderTowerUpgradeDialogAdapter(this.building);
                    BuildingUpgradeDialog.static_Show(adapter, OverlayCanvasController.getIns().transform);
                    break;
                case 63:
                    adapter = new BlizzardTowerUpgradeDialogAdapter(this.building);
                    BuildingUpgradeDialog.static_Show(adapter, OverlayCanvasController.getIns().transform);
                    break;
                case 64:
                    adapter = new FireTowerUpgradeAdapter(this.building);
                    BuildingUpgradeDialog.static_Show(adapter, OverlayCanvasController.getIns().transform);
                    break;
                }
            } else {
                if (string.Equals("Button-Build-Instant-Normal", buttonType)) {
                    // The test uses the price stored by the last getText call.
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
                        if (string.Equals("Button-Build-Information-Normal", buttonType)) {
                            // Information uses the same id mapping as upgrade, with info adapters
                            // instead.
                            int id = this.building.id;
                            switch (id) {
                            case 61:
                                BaseInfoDialogAdapter adapter4 = new CannonTowerInfoDialogAdapter(this.building);
                                BuildingInfo.static_Show(adapter4, OverlayCanvasController.getIns().transform);
                                break;
                            case 62:
                                // adapter4 is the variable declared in the 61 section and is
                                // reassigned here.
                                adapter4 = new ThunderTowerInfoDialogAdapter(this.building);
                                BuildingInfo.static_Show(adapter4, OverlayCanvasController.getIns().transform);
                                break;
                            case 63:
                                adapter4 = new BlizzardTowerInfoDialogAdapter(this.building);
                                BuildingInfo.static_Show(adapter4, OverlayCanvasController.getIns().transform);
                                break;
                            case 64:
                                adapter4 = new FireTowerInfoDialogAdapter(this.building);
                                BuildingInfo.static_Show(adapter4, OverlayCanvasController.getIns().transform);
                                break;
                            }
                        }
                    }
                }
            }
        }
        // Runs after every branch, including an unmatched id or key.
        HomeSceneController.instance.unSelectedGameObject();
    }
}
