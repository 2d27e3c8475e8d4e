/*
 * Supplies the title of the instant elite-summon dialog, which
 * EliteCreateInstantDialogAdapter.getTitle reads through getText. Each of the twelve overrides
 * returns one fixed literal for its language, with no stored state.
 */
using Sfs2X.Entities.Data;
using UnityEngine;
using UnityEngine.UI;

public class InstantCreateEliteLanguage : BaseLanguageAdapter
{
    protected override string getEnglishText()
    {
        // Used as the dialog title; the longer question for the same dialog comes from
        // DoYouWantInstantCreateEliteLanguage.
        return "Instant Summon";
    }

    protected override string getSpanishText()
    {
        return "Actualización instantánea";
    }

    protected override string getRussianText()
    {
        return "Мгновенное улучшение";
    }

    protected override string getItalianText()
    {
        return "Aggiornamento Istantaneo";
    }

    /// <summary>
    /// Simplified and Traditional Chinese literals are separate and must be edited together.
    /// </summary>
    protected override string getChineseSimpleText()
    {
        return "即时升级";
    }

    protected override string getChineseTradText()
    {
        return "即時升級";
    }

    protected override string getJapaneseText()
    {
        return "一瞬でアップグレードする";
    }

    protected override string getGermanText()
    {
        return "Sofortige Verbesserung";
    }

    protected override string getFrenchText()
    {
        return "Amélioration instantanée;";
    }

    protected override string getVietNamText()
    {
        return "Triệu hồi ngay lập tức";
    }

    protected override string getDutchText()
    {
        return "Onmiddellijke upgrade";
    }

    protected override string getTurkishText()
    {
        return "Anında Geliştirme";
    }
}
