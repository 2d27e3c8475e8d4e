/// <summary>
/// Menu for a building in unit research (state UpgradingUnit). It reuses the academy dialogs for
/// upgrade and info.
/// </summary>
public class UnitMenuAdapter : BaseMenuAdapter {
    private BuildingV2 building;
    /// <summary>
    /// Price cached by getText and reused on the speed-up click.
    /// </summary>
    private int diamond;

    public UnitMenuAdapter() : this(HomeSceneController.instance.getById((int)BuildingId.ACADEMY)) { }
    public UnitMenuAdapter(BuildingV2 building) {
        this.building = building;
    }

    public override string[] getButtonList() {
        bool flag = this.building.buildingState == BuildingState.UpgradingUnit;
        bool flag2 = flag;
        string[] array;
        if (flag2) {
            // During unit research, Research stays listed next to Cancel and speed-up.
            array = new string[] {
                "Button-Cancel-Normal",
                "Button-Research-Normal",
                "Button-Build-Instant-Normal",
                null
            };
        } else {
            bool flag3 = this.building.buildingState == BuildingState.Normal;
            bool flag4 = flag3;
            if (flag4) {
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
        bool flag = string.Equals("Button-Build-Instant-Normal", buttonType);
        bool flag2 = flag;
        string result;
        if (flag2) {
            // Widened to long before ×1000 to avoid int overflow. For example, 240 s becomes
            // 240000 ms.
            this.diamond = GameUtils.exchangeMiliSecond2Diamond((long)this.building.remainTime * 1000L);
            result = this.diamond.ToString();
        } else {
            result = base.getText(buttonType);
        }
        return result;
    }

    public override void onClickedOn(string buttonType) {
        bool flag = string.Equals("Button-Research-Normal", buttonType);
        bool flag2 = flag;
        if (flag2) {
            ShowDialogController.showAcademyResearchDialog(building);
        } else {
            bool flag3 = string.Equals("Button-Build-Instant-Normal", buttonType);
            bool flag4 = flag3;
            if (flag4) {
                // Speed-up acts only if unit research is still running when clicked.
                bool flag5 = this.building.buildingState == BuildingState.UpgradingUnit;
                bool flag6 = flag5;
                if (flag6) {
                    bool flag7 = !SmartFoxConnection.isEnoughDiamond(this.diamond);
                    bool flag8 = flag7;
                    if (flag8) {
                        GetMoreDiamondDialog.static_show(OverlayCanvasController.getIns().transform);
                    } else {
                        BaseInstantDialogAdapter adapter = new UnitBoostDialogAdapter(this.diamond, this.building);
                        InstantDialog.static_Show(adapter, OverlayCanvasController.getIns().transform);
                    }
                }
            } else {
                bool flag9 = string.Equals("Button-Build-Upgrade-Normal", buttonType);
                bool flag10 = flag9;
                if (flag10) {
                    BaseUpgradeDialogAdapter adapter2 = new AcademyUpgradeDialogAdapter(this.building);
                    BuildingUpgradeDialog.static_Show(adapter2, OverlayCanvasController.getIns().transform);
                } else {
                    bool flag11 = string.Equals("Button-Build-Information-Normal", buttonType);
                    bool flag12 = flag11;
                    if (flag12) {
                        BaseInfoDialogAdapter adapter3 = new AcademyInfoDialogAdapter(this.building);
                        BuildingInfo.static_Show(adapter3, OverlayCanvasController.getIns().transform);
                    } else {
                        bool flag13 = string.Equals("Button-Cancel-Normal", buttonType);
                        bool flag14 = flag13;
                        if (flag14) {
                            // Cancel acts only during unit research. The building is cast to
                            // AcademyV2, which throws for any other type.
                            bool flag15 = this.building.buildingState == BuildingState.UpgradingUnit;
                            bool flag16 = flag15;
                            if (flag16) {
                                BaseInstantDialogAdapter adapter4 = new UnitCancelDialogAdapter((AcademyV2)this.building);
                                InstantDialog.static_Show(adapter4, OverlayCanvasController.getIns().transform);
                            }
                        }
                    }
                }
            }
        }
        // Clears the selection after any button.
        HomeSceneController.instance.unSelectedGameObject();
    }
}
