/*
 * Supplies the short "Reuse Rune" title in twelve languages, each a constant literal from a
 * protected override. The question itself is in DoYouWantReuseRune.
 */
using System.Text;

/// <summary>
/// All twelve language methods are overridden, in the same order as in DoYouWantReuseRune.
/// </summary>
public class TitleReuseRune : BaseLanguageAdapter
{

    protected override string getEnglishText()
    {
        return "Reuse Rune";
    }
    protected override string getSpanishText()
    {
        return  "Runa de reutilización";
    }

    protected override string getRussianText()
    {
        return "Повторное использование рун";
    }

    protected override string getItalianText()
    {
        return "Riutilizzare le Rune";
    }

    protected override string getChineseSimpleText()
    {
        // Both Chinese overrides return the same characters, as none differ between the scripts.
        return "重用符文";

    }

    protected override string getChineseTradText()
    {
        return "重用符文";

    }

    protected override string getJapaneseText()
    {
        // Japanese is a full sentence ending with the Japanese full stop, unlike the other
        // variants, which are bare labels.
        return "ルーンを再利用します。";
    }

    protected override string getGermanText()
    {
        return "Wiederverwendung von Rune";
    }

    protected override string getFrenchText()
    {
        return "Rune de réutilisation";
    }

    protected override string getVietNamText()
    {
        return "Sử dụng lại rune";
    }

    protected override string getDutchText()
    {
        return "Hergebruik Rune";
    }

    /// <summary>
    /// The Turkish text here uses the reuse wording.
    /// </summary>
    protected override string getTurkishText()
    {
        return "Rünü yeniden kullan";
    }



}
