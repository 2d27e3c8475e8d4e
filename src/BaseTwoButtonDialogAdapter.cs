/// <summary>
/// Texts and click actions for a two-button dialog: TwoButtonDialog reads the getters when it
/// starts and calls onOkButton or onCancelButton on a click; the defaults do nothing.
/// </summary>
public class BaseTwoButtonDialogAdapter
{
    public virtual string getGameObjectName()
    {
        return string.Empty;
    }

    public virtual void onOkButton()
    { }

    public virtual void onCancelButton()
    { }

    public virtual string getCancelButton()
    {
        return string.Empty;
    }

    public virtual string getOkButton()
    {
        return string.Empty;
    }

    public virtual string getNote()
    {
        return string.Empty;
    }

    public virtual string getTitle()
    {
        return string.Empty;
    }
}
