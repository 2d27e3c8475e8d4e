/*
 * Dialog offering to send a support mail about a purchase transaction. Confirming calls
 * GameUtils.SendEmail with the stored transaction id.
 */
using UnityEngine;

public class SupportMailDialog : BaseInstantDialogAdapter
{
    private string transactionId;

    public SupportMailDialog(string transactionId)
    {
        this.transactionId = transactionId;
    }

    public override string getTitle()
    {
        return new TitleSupportMailLanguage().getText();
    }

    public override string getInfo()
    {
        return new NoteSupportMailLanguage().getText();
    }

    public override string getButtonText()
    {
        return "Send";
    }

    public override void onClickedButton()
    {
        GameUtils.SendEmail(this.transactionId);
    }

    /// <summary>
    /// The empty cancel label and the two hide overrides below remove the currency icons, leaving a
    /// dialog with text only.
    /// </summary>
    public override string getCancel()
    {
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
