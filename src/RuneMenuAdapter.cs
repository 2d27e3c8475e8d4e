/// <summary>
/// Builds the menu for a placed rune, keyed by the rune's own state rather than a building's. In
/// the Normal state it offers information and reclaim, in the Broken state information, boots and
/// reclaim, and in any other state only information. Clicks open the rune info, reclaim or instant
/// dialogs, and every click clears the scene selection.
/// </summary>
public class RuneMenuAdapter : BaseMenuAdapter {
    /// <summary>
    /// Held only so it can be passed to the reclaim dialog together with the rune.
    /// </summary>
    private int buildingId;

    private RuneUI rune;

    public RuneMenuAdapter(int buildingId, RuneUI rune) {
        this.buildingId = buildingId;
        this.rune = rune;
    }

    public override string[] getButtonList() {
        string[] array;
        if (this.rune.runeState == RuneState.Normal) {
            array = new string[] {
                "Button-Build-Information-Normal",
                "Button-Reclaim-Normal",
                null,
                null
            };
        } else {
            if (this.rune.runeState == RuneState.Broken) {
                array = new string[] {
                    "Button-Build-Information-Normal",
                    "Button-Boots-Normal",
                    "Button-Reclaim-Normal",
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
        // Rune buttons never carry a label, so there is no diamond price to compute.
        return string.Empty;
    }

    public override void onClickedOn(string buttonType) {
        if (string.Equals("Button-Build-Information-Normal", buttonType)) {
            RuneInfo.static_show(this.rune, OverlayCanvasController.getIns().transform);
        } else {
            if (string.Equals("Button-Reclaim-Normal", buttonType)) {
                // Reclaim needs both the building id and the rune.
                ReclaimRuneDialog.static_show(OverlayCanvasController.getIns().transform, this.buildingId, this.rune);
            } else {
                if (string.Equals("Button-Boots-Normal", buttonType)) {
                    // The boots button wraps the rune in a RuneReuseDialog adapter and shows it
                    // through the instant dialog.
                    BaseInstantDialogAdapter adapter = new RuneReuseDialog(this.rune);
                    InstantDialog.static_Show(adapter, OverlayCanvasController.getIns().transform);
                }
            }
        }
        // Runs for every key, including unmatched ones.
        HomeSceneController.instance.unSelectedGameObject();
    }
}
