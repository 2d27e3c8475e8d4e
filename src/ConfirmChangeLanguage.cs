/*
 * Confirms a language switch. The SystemLanguage given at construction is kept until OK, then
 * saved as an int preference, set as the runtime language and followed by a SmartFox disconnect.
 * Cancel reopens the language dialog instead.
 */
using UnityEngine;

public class ConfirmChangeLanguage : BaseTwoButtonDialogAdapter
{
    private SystemLanguage language;

    public ConfirmChangeLanguage(SystemLanguage language)
    {
        this.language = language;
    }

    public override string getTitle()
    {
        return new ChangeLanguageLanguage().getText();
    }

    public override string getNote()
    {
        return new NoteConfirmChangeLanguage().getText();
    }

    public override string getCancelButton()
    {
        return new NoButtonLanguage().getText();
    }

    public override string getOkButton()
    {
        return new YesButtonLanguage().getText();
    }

    public override void onOkButton()
    {
		PreferenceManager.saveLanguage ((int)language);
		RuntimeCenterData.language = language;
        // The disconnect comes last, after the new language is both saved and set.
        SmartFoxConnection.disconnect();
    }

    public override void onCancelButton()
    {
        ShowDialogController.showLanguage();
    }
}
