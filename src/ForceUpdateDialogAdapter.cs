/// <summary>
/// Told to a player whose client the server no longer accepts (login error 102); there is no way
/// past it, so the dialog has no cancel.
/// </summary>
public class ForceUpdateDialogAdapter : BaseInstantDialogAdapter
{
    public override string getTitle()
    {
        return new TitleForceUpdateLanguage().getText();
    }
    public override string getInfo()
    {
        return new NoteForceUpdateLanguage().getText();
    }
    public override string getButtonText()
    {
        return new UpdateForceUpdateLanguage().getText();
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
