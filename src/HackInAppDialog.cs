/*
 * Supplies the instant dialog with a text-only notice: a localized title and note, a close label
 * on the main button, no cancel cost, and both icons hidden.
 */
using UnityEngine;

public class HackInAppDialog : BaseInstantDialogAdapter
{
    public override string getTitle()
    {
        return new TitleHackInAppLanguage().getText();
    }
    public override string getInfo()
    {
        return new NoteHackInAppLanguage().getText();
    }
    public override string getButtonText()
    {
        return new ClosedLanguage().getText();
    }
    public override void onClickedButton()
    {
        base.onClickedButton();
    }
    public override string getCancel()
    {
        // Empty text makes InstantDialog hide the cancel panel.
        return string.Empty;
    }
    public override bool hideIconButton()
    {
        return true;
    }
    public override bool hideIconCancel()
    {
        return true;
    }
}
