/*
 * A two-button dialog adapter: static_show wraps the building id and rune in a new adapter and
 * hands it to TwoButtonDialog, the texts come from language adapters, and only the yes button is
 * handled here.
 */
using UnityEngine;

/// <summary>
/// Asks before a rune is taken off its statue; yes removes it ("rune_remove") and breaks it.
/// </summary>
public class ReclaimRuneDialog : BaseTwoButtonDialogAdapter
{
    private int buildingId;
    private RuneUI rune;

    public ReclaimRuneDialog(int buildingId, RuneUI rune)
    {
        this.buildingId = buildingId;
        this.rune = rune;
    }

    public static TwoButtonDialog static_show(Transform parent, int buildingId, RuneUI rune)
    {
        return TwoButtonDialog.static_Show(new ReclaimRuneDialog(buildingId, rune), parent);
    }

    public override string getTitle()
    {
        return new TitleRemoveRune().getText();
    }

    public override string getNote()
    {
        return new DoYouWantRemoveRune().getText();
    }

    public override string getOkButton()
    {
        return new YesButtonLanguage().getText();
    }

    public override string getCancelButton()
    {
        return new NoButtonLanguage().getText();
    }

    public override void onOkButton()
    {
        // The server request goes out first, with the rune's id read before reclaimRune runs on
        // it.
        HomeSceneController.instance.clientRemoveRune(buildingId, rune.runeID);
        rune.reclaimRune();
    }
}
