/*
 * Supplies a short "unknown" label as a warning notification, one literal per language. The class
 * holds no state.
 */
using UnityEngine;

public class UnknownClanNotifycationAdapter : BaseNotificationAdapter
{
    public UnknownClanNotifycationAdapter()
    {

    }

    protected override string getEnglishText()
    {
        return "UnKnown!";
    }

    protected override string getSpanishText()
    {
        return "¡Desconocido!";
    }

    protected override string getRussianText()
    {
        return "неизвестный!";
    }

    protected override string getItalianText()
    {
        return "Sconosciuto!";
    }

    protected override string getChineseSimpleText()
    {
        return "未知！";
    }

    protected override string getChineseTradText()
    {
        return "未知！";
    }

    protected override string getJapaneseText()
    {
        return "未知の！";
    }

    protected override string getGermanText()
    {
        // The German literal has a trailing space, so its length differs from the visible word.
        return "Unbekannte ! ";
    }

    protected override string getFrenchText()
    {
        return "Inconnu!";
    }

    /// <summary>
    /// Returns the same literal as the English getter.
    /// </summary>
    protected override string getVietNamText()
    {
        return "UnKnown!";
    }

    /// <summary>
    /// The Dutch getter also returns the English literal exactly.
    /// </summary>
    protected override string getDutchText()
    {
        return "UnKnown!";
    }

    protected override string getTurkishText()
    {
        return "Bilinmeyen!";
    }

    /// <summary>
    /// Always warning, regardless of language.
    /// </summary>
    public override NotifyController.NotifyType getNotificationType()
    {
        return NotifyController.NotifyType.warning;
    }

}
