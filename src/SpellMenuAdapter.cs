/// <summary>
/// Builds the academy's spell-research menu. The academy's state chooses the buttons:
/// UpgradingSpell gives cancel, research and instant finish, Normal gives information, research and
/// upgrade, and any other state gives information only. getText stores the instant-finish diamond
/// price, which onClickedOn checks and passes to the spell boost adapter, so the label must be
/// requested before the click. Cancel and instant finish act only while UpgradingSpell holds at
/// click time, and every click clears the selection.
/// </summary>
public class SpellMenuAdapter : BaseMenuAdapter {
    private AcademyV2 academy;
    private int diamond;

    /// <summary>
    /// The parameterless form always looks up the academy by its fixed id.
    /// </summary>
    public SpellMenuAdapter() : this(HomeSceneController.instance.getById((int)BuildingId.ACADEMY)) { }
    public SpellMenuAdapter(BuildingV2 building) {
        // The as-cast stores null when the building is not an AcademyV2, and every member that
        // follows reads the academy through this field.
        this.academy = (building as AcademyV2);
    }

    public override string[] getButtonList() {
        string[] array;
        // No server-pending check is made; the state alone decides the list.
        if (this.academy.buildingState == BuildingState.UpgradingSpell) {
            array = new string[] {
                "Button-Cancel-Normal",
                "Button-Research-Normal",
                "Button-Build-Instant-Normal",
                null
            };
        } else {
            if (this.academy.buildingState == BuildingState.Normal) {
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
            // remainTime is widened before the ×1000 step, so 900 seconds becomes 900000 ms in 64
            // bits; the price is stored for onClickedOn.
            this.diamond = GameUtils.exchangeMiliSecond2Diamond((long)this.academy.remainTime * 1000L);
            result = this.diamond.ToString();
        } else {
            // Non-instant buttons use the base label.
            result = base.getText(buttonType);
        }
        return result;
    }

    public override void onClickedOn(string buttonType) {
        if (string.Equals("Button-Research-Normal", buttonType)) {
            // Research is available in both the Normal and UpgradingSpell lists.
            ShowDialogController.showAcademyResearchDialog(this.academy);
        } else {
            if (string.Equals("Button-Build-Instant-Normal", buttonType)) {
                if (this.academy.buildingState == BuildingState.UpgradingSpell) {
                    if (!SmartFoxConnection.isEnoughDiamond(this.diamond)) {
                        GetMoreDiamondDialog.static_show(OverlayCanvasController.getIns().transform);
                    } else {
                        // The boost adapter also takes the spell type from the static
                        // QueueManager.spellType, so it uses whatever value that holds when the
                        // button is clicked.
                        BaseInstantDialogAdapter adapter = new SpellBoostDialogAdapter(this.academy, this.diamond, QueueManager.spellType);
                        InstantDialog.static_Show(adapter, OverlayCanvasController.getIns().transform);
                    }
                }
            } else {
                if (string.Equals("Button-Build-Upgrade-Normal", buttonType)) {
                    BaseUpgradeDialogAdapter adapter2 = new AcademyUpgradeDialogAdapter(this.academy);
                    BuildingUpgradeDialog.static_Show(adapter2, OverlayCanvasController.getIns().transform);
                } else {
                    if (string.Equals("Button-Build-Information-Normal", buttonType)) {
                        BaseInfoDialogAdapter adapter3 = new AcademyInfoDialogAdapter(this.academy);
                        BuildingInfo.static_Show(adapter3, OverlayCanvasController.getIns().transform);
                    } else {
                        if (string.Equals("Button-Cancel-Normal", buttonType)) {
                            // Cancel is ignored unless a spell upgrade is still running.
                            if (this.academy.buildingState == BuildingState.UpgradingSpell) {
                                BaseInstantDialogAdapter adapter4 = new SpellCancelDialogAdapter(this.academy);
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
