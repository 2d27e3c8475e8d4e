/*
 * Fills the warning dialog's labels from the language classes and flips the stored warning flag
 * when the player toggles the checkbox.
 */
using UnityEngine;
using UnityEngine.UI;

public class WarningNotConnectDialog : BaseDialog
{
    [Header("Title")]
    public Text titelText;
    public Text note2;
    public Text neverShowAgain;
    public Text button;
    public GameObject check;

    public void setData()
    {
        titelText.text = new LinkDeviceTextLanguage().getText();
        note2.text = new NoteWarningNotConnectedLanguage().getText();
        neverShowAgain.text = new NeverShowMessageAgainLanguage().getText();
        button.text = new ClosedLanguage().getText();
    }

    public void clickOK()
    {
        // Close Dialog
        closeDialog(gameObject);
    }

    /// <summary>
    /// Toggle: a flag of 0 becomes 1 and hides the check mark, and 1 becomes 0 and shows it; any
    /// other stored value leaves both untouched. A visible check therefore means 0, which makes
    /// WarningNotConnectAccount.show skip the dialog.
    /// </summary>
    public void checkNote()
    {
        int warning = PreferenceManager.getWarning();
        if (warning == 0)
        {
            PreferenceManager.saveWarning(1);
            check.SetActive(false);
        }
        else if (warning == 1)
        {
            PreferenceManager.saveWarning(0);
            check.SetActive(true);
        }
    }

}
