/*
 * Turns a required headquarters level into a warning notification. The constructor hands hqLv to a
 * NoteNeedCastle once, and each of the twelve language overrides returns that object's getText
 * result. Because every override makes the same call, the text produced here is the same whichever
 * language getter runs.
 */
using UnityEngine;

public class ClanRequireHQAdapter : BaseNotificationAdapter
{
    /// <summary>
    /// Built once per adapter in the constructor. getText is called again on each request, and this
    /// class keeps none of the results.
    /// </summary>
    NoteNeedCastle noteNeedCastle;

    /// <summary>
    /// hqLv goes straight to NoteNeedCastle with no range or sign check in this class.
    /// </summary>
    public ClanRequireHQAdapter(int hqLv)
    {
        this.noteNeedCastle = new NoteNeedCastle(hqLv);
    }

    protected override string getSpanishText()
    {
        return noteNeedCastle.getText();
    }

    protected override string getRussianText()
    {
        return noteNeedCastle.getText();
    }

    protected override string getEnglishText()
    {
        return noteNeedCastle.getText();
    }

    protected override string getItalianText()
    {
        return noteNeedCastle.getText();
    }

    protected override string getChineseSimpleText()
    {
        return noteNeedCastle.getText();
    }

    protected override string getChineseTradText()
    {
        return noteNeedCastle.getText();
    }

    protected override string getJapaneseText()
    {
        return noteNeedCastle.getText();
    }

    protected override string getGermanText()
    {
        return noteNeedCastle.getText();
    }

    protected override string getFrenchText()
    {
        return noteNeedCastle.getText();
    }

    protected override string getVietNamText()
    {
        return noteNeedCastle.getText();
    }

    protected override string getDutchText()
    {
        return noteNeedCastle.getText();
    }

    protected override string getTurkishText()
    {
        return noteNeedCastle.getText();
    }

    /// <summary>
    /// Warning whatever hqLv was given.
    /// </summary>
    public override NotifyController.NotifyType getNotificationType()
    {
        return NotifyController.NotifyType.warning;
    }

}
