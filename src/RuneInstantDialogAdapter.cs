/*
 * Instant-upgrade confirmation for runes that supplies only its own title and info text. The
 * button text and click action pass straight through to BaseInstantDialogAdapter.
 */
using UnityEngine;
using Sfs2X.Entities.Data;

public class RuneInstantDialogAdapter : BaseInstantDialogAdapter
{
    public RuneInstantDialogAdapter()
    {
    }

    public override string getTitle()
    {
        return new InstantUpgradeLanguage().getText();
    }

    public override string getInfo()
    {
        return new DoYouWantIntantsBuildingLanguage().getText();
    }

    public override string getButtonText()
    {
        return base.getButtonText();
    }

    public override void onClickedButton()
    {
        base.onClickedButton();
    }
}
