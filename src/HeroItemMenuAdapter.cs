/// <summary>
/// Drives the forge's menu for hero item work. While the building is in the UpgradingHero state,
/// the menu offers cancel, anvil and instant finish; otherwise it offers only information. getText
/// prices the instant button in diamonds from the remaining time and stores that price, which
/// onClickedOn then checks and passes to the boost dialog, so the label has to be requested before
/// the click. Cancel and instant finish do anything only while UpgradingHero still holds at click
/// time, and every click ends by clearing the scene selection.
/// </summary>
public class HeroItemMenuAdapter : BaseMenuAdapter {
    private BuildingV2 building;

    private int diamond;

    /// <summary>
    /// The parameterless form always targets the forge, which it finds by its fixed building id.
    /// </summary>
    public HeroItemMenuAdapter() : this(HomeSceneController.instance.getById((int)BuildingId.IdForge)) { }
    public HeroItemMenuAdapter(BuildingV2 building) {
        this.building = building;
    }

    public override string[] getButtonList() {
        string[] array;
        // No server-pending check is made here; the building state alone selects the list.
        if (this.building.buildingState == BuildingState.UpgradingHero) {
            array = new string[] {
                "Button-Cancel-Normal",
                "Button-Anvil-Circle-Normal",
                "Button-Build-Instant-Normal",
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
        return array;
    }

    /// <summary>
    /// Adds nothing to the base behaviour.
    /// </summary>
    public override int getShowType() {
        return base.getShowType();
    }

    public override string getText(string buttonType) {
        string result;
        if (string.Equals("Button-Build-Instant-Normal", buttonType)) {
            // The cast to long comes before the ×1000 step, so 7200 remaining becomes 7200000 ms
            // in 64-bit arithmetic; the result is stored for onClickedOn.
            this.diamond = GameUtils.exchangeMiliSecond2Diamond((long)this.building.remainTime * 1000L);
            result = this.diamond.ToString();
        } else {
            // Other buttons fall back to the base label.
            result = base.getText(buttonType);
        }
        return result;
    }

    public override void onClickedOn(string buttonType) {
        // The anvil button opens the equipment forging dialog for this building.
        if (string.Equals("Button-Anvil-Circle-Normal", buttonType)) {
            ShowDialogController.showForgeEquipmentDialog(this.building);
        } else {
            if (string.Equals("Button-Build-Instant-Normal", buttonType)) {
                // The state is checked again when the button is clicked; outside UpgradingHero the
                // instant button opens nothing.
                if (this.building.buildingState == BuildingState.UpgradingHero) {
                    if (!SmartFoxConnection.isEnoughDiamond(this.diamond)) {
                        GetMoreDiamondDialog.static_show(OverlayCanvasController.getIns().transform);
                    } else {
                        BaseInstantDialogAdapter adapter = new HeroItemBoostDialogAdapter(this.building, this.diamond);
                        InstantDialog.static_Show(adapter, OverlayCanvasController.getIns().transform);
                    }
                }
            } else {
                if (string.Equals("Button-Build-Upgrade-Normal", buttonType)) {
                    BaseUpgradeDialogAdapter adapter2 = new ForgeUpgradeDialogAdapter(this.building);
                    BuildingUpgradeDialog.static_Show(adapter2, OverlayCanvasController.getIns().transform);
                } else {
                    if (string.Equals("Button-Build-Information-Normal", buttonType)) {
                        BaseInfoDialogAdapter adapter3 = new ForgeInfoDialogAdapter(this.building);
                        BuildingInfo.static_Show(adapter3, OverlayCanvasController.getIns().transform);
                    } else {
                        // The cancel adapter receives the building through an as-cast to ForgeV2,
                        // so a building of any other type would reach it as null.
                        if (string.Equals("Button-Cancel-Normal", buttonType) && this.building.buildingState == BuildingState.UpgradingHero) {
                            BaseInstantDialogAdapter adapter4 = new HeroItemCancelDialogAdapter(this.building as ForgeV2);
                            InstantDialog.static_Show(adapter4, OverlayCanvasController.getIns().transform);
                        }
                    }
                }
            }
        }
        HomeSceneController.instance.unSelectedGameObject();
    }
}
