/// <summary>
/// Offers cancel and instant finish for a building that is summoning a rune, and both buttons are
/// listed whatever the state. The state is checked only on click, where each action needs
/// SummoningRune. getText stores the diamond price that the click handler later tests and passes to
/// the boost adapter, so the label must be requested first.
/// </summary>
public class RuneSummoningMenuAdapter : BaseMenuAdapter {
    private BuildingV2 building;

    private int diamond;

    public RuneSummoningMenuAdapter(int buildingId) : this(HomeSceneController.instance.getById(buildingId)) { }
    public RuneSummoningMenuAdapter(BuildingV2 building) {
        this.building = building;
    }

    /// <summary>
    /// The list is fixed and does not depend on the server-pending flag or the state.
    /// </summary>
    public override string[] getButtonList() {
        return new string[] {
            "Button-Cancel-Normal",
            "Button-Build-Instant-Normal",
            null,
            null
        };
    }

    public override string getText(string buttonType) {
        string result;
        if (string.Equals("Button-Build-Instant-Normal", buttonType)) {
            // Widens to long before converting to milliseconds, so 1200 becomes 1200000, and
            // caches the price.
            this.diamond = GameUtils.exchangeMiliSecond2Diamond((long)this.building.remainTime * 1000L);
            result = this.diamond.ToString();
        } else {
            result = base.getText(buttonType);
        }
        return result;
    }

    public override void onClickedOn(string buttonType) {
        if (string.Equals("Button-Build-Instant-Normal", buttonType)) {
            // Outside SummoningRune the instant button does nothing.
            if (this.building.buildingState == BuildingState.SummoningRune) {
                if (!SmartFoxConnection.isEnoughDiamond(this.diamond)) {
                    // A shortfall here opens the shop on its diamond tab, where other menus open
                    // the get-more-diamonds dialog.
                    ShopDialog.getIns().show(OverlayCanvasController.getIns().transform, ShopDialog.TypeShop.Diamond);
                } else {
                    BaseInstantDialogAdapter adapter = new RuneBoostDialogAdapter(this.diamond, this.building);
                    InstantDialog.static_Show(adapter, OverlayCanvasController.getIns().transform);
                }
            }
        } else {
            if (string.Equals("Button-Cancel-Normal", buttonType)) {
                if (this.building.buildingState == BuildingState.SummoningRune) {
                    BaseInstantDialogAdapter adapter2 = new RuneCancelDialogAdapter(this.building);
                    InstantDialog.static_Show(adapter2, OverlayCanvasController.getIns().transform);
                }
            }
        }
        HomeSceneController.instance.unSelectedGameObject();
    }
}
