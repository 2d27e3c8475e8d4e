/*
 * Supplies the remove-ads dialog title, which RemoveAdsDialog.setData writes into title_text
 * through getText. Each of the twelve overrides returns one fixed literal, and the class keeps no
 * state.
 */
using UnityEngine;

public class RemoveAdsLanguage : BaseLanguageAdapter
{
    protected override string getEnglishText()
    {
        return "Remove ads";
    }
    protected override string getSpanishText()
    {
        return "Quitar anuncios";
    }
    /// <summary>
    /// The literal is shown exactly as written; this class applies no capitalisation.
    /// </summary>
    protected override string getRussianText()
    {
        return "убрать рекламу";
    }
    protected override string getItalianText()
    {
        return "rimuovere gli annunci";
    }
    /// <summary>
    /// Simplified and Traditional Chinese are separate literals, kept in step by hand.
    /// </summary>
    protected override string getChineseSimpleText()
    {
        return "移除广告";
    }
    protected override string getChineseTradText()
    {
        return "移除廣告";
    }
    protected override string getJapaneseText()
    {
        return "広告を削除";
    }
    protected override string getGermanText()
    {
        return "Anzeigen entfernen";
    }
    protected override string getFrenchText()
    {
        return "Supprimez la pub";
    }
    protected override string getVietNamText()
    {
        return "Tắt quảng cáo";
    }
    protected override string getDutchText()
    {
        return "Verwijder advertenties";
    }
    protected override string getTurkishText()
    {
        return "reklamları kaldırmak";
    }
}
