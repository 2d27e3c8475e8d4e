/// <summary>
/// Menu shared by the four tower kinds. Upgrade and Information choose the tower-specific dialog
/// from building.id.
/// </summary>
public class TowerMenuAdapter : BaseMenuAdapter {
    private BuildingV2 building;

    /// <summary>
    /// Speed-up price cached by getText for use in onClickedOn.
    /// </summary>
    private int diamond;

    public TowerMenuAdapter(int buildingId) : this(HomeSceneController.instance.getById(buildingId)) { }
    public TowerMenuAdapter(BuildingV2 building) {
        this.building = building;
    }

    public override string[] getButtonList() {
        bool flag = HomeSceneController.instance.isSendingCommand2Server();
        bool flag2 = flag;
        string[] array;
        // While a server command is pending, only Information is offered and the slow response is
        // tracked.
        if (flag2) {
            new BuildingSlowMessageTracking().tracking();
            array = new string[] {
                "Button-Build-Information-Normal",
                null,
                null,
                null
            };
        } else {
            bool flag3 = this.building.buildingState == BuildingState.UpgradingBuilding;
            bool flag4 = flag3;
            // During an upgrade only Cancel and speed-up are shown.
            if (flag4) {
                array = new string[] {
                    "Button-Cancel-Normal",
                    "Button-Build-Instant-Normal",
                    null,
                    null
                };
            } else {
                bool flag5 = this.building.buildingState == BuildingState.Normal;
                bool flag6 = flag5;
                if (flag6) {
                    // Defence, which opens tower choice, is available only in Normal state.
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
        bool flag = string.Equals("Button-Build-Instant-Normal", buttonType);
        bool flag2 = flag;
        string result;
        if (flag2) {
            // Widened to long before ×1000 so the ms value cannot overflow int. For example, 1800
            // s becomes 1800000 ms.
            this.diamond = GameUtils.exchangeMiliSecond2Diamond((long)this.building.remainTime * 1000L);
            result = this.diamond.ToString();
        } else {
            result = string.Empty;
        }
        return result;
    }

    public override void onClickedOn(string buttonType) {
        bool flag = string.Equals("Button-Defence-Normal", buttonType);
        bool flag2 = flag;
        if (flag2) {
            // Defence here opens the tower choice dialog, not the garrison unit selection.
            ShowDialogController.showChooseTowerDialog(this.building);
        } else {
            bool flag3 = string.Equals("Button-Build-Upgrade-Normal", buttonType);
            bool flag4 = flag3;
            if (flag4) {
                // Only ids 61 to 64 open a dialog. Any other id falls through with nothing shown,
                // but the selection is still cleared.
                int id = this.building.id;
                switch (id) {
                case 61:
                    BaseUpgradeDialogAdapter adapter = new CannonTowerUpgradeDialogAdapter(this.building);
                    BuildingUpgradeDialog.static_Show(adapter, OverlayCanvasController.getIns().transform);
                    break;
                case 62:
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
                bool flag5 = string.Equals("Button-Build-Instant-Normal", buttonType);
                bool flag6 = flag5;
                if (flag6) {
                    // Uses the cached price. Short funds open the purchase prompt.
                    bool flag7 = !SmartFoxConnection.isEnoughDiamond(this.diamond);
                    bool flag8 = flag7;
                    if (flag8) {
                        GetMoreDiamondDialog.static_show(OverlayCanvasController.getIns().transform);
                    } else {
                        BaseInstantDialogAdapter adapter2 = new BuildingBoostDialogAdapter(this.building, this.diamond);
                        InstantDialog.static_Show(adapter2, OverlayCanvasController.getIns().transform);
                    }
                } else {
                    bool flag9 = string.Equals("Button-Cancel-Normal", buttonType);
                    bool flag10 = flag9;
                    if (flag10) {
                        BaseInstantDialogAdapter adapter3 = new BuildingCancelDialogAdapter(this.building);
                        InstantDialog.static_Show(adapter3, OverlayCanvasController.getIns().transform);
                    } else {
                        bool flag11 = string.Equals("Button-Build-Information-Normal", buttonType);
                        bool flag12 = flag11;
                        if (flag12) {
                            // Uses the same id mapping as the upgrade branch. An unknown id shows
                            // no info dialog.
                            int id = this.building.id;
                            switch (id) {
                            case 61:
                                BaseInfoDialogAdapter adapter4 = new CannonTowerInfoDialogAdapter(this.building);
                                BuildingInfo.static_Show(adapter4, OverlayCanvasController.getIns().transform);
                                break;
                            case 62:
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
        // Clears the selection after any click.
        HomeSceneController.instance.unSelectedGameObject();
    }
}
