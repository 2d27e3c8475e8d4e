/*
 * Gives a "from villages" label for twelve languages, each ending in a colon.
 */
using UnityEngine;

public class FromVillagesLaguage : BaseLanguageAdapter
{
    protected override string getEnglishText()
    {
        return "From villages:";
    }

    protected override string getSpanishText()
    {
        return "De aldeas:";
    }

    protected override string getRussianText()
    {
        return "Из деревень:";
    }

    protected override string getItalianText()
    {
        return "Dai villaggi:";
    }

    protected override string getChineseSimpleText()
    {
        // Both Chinese versions use an ASCII colon here, while Japanese uses a full-width one.
        return "从村庄:";
    }

    protected override string getChineseTradText()
    {
        return "從村:";
    }

    protected override string getJapaneseText()
    {
        return "村から：";
    }

    protected override string getGermanText()
    {
        // German puts a space before the colon and another after it, so appended text follows a
        // trailing space.
        return "Aus Dörfern : ";
    }

    protected override string getFrenchText()
    {
        return "Des villages:";
    }

    protected override string getVietNamText()
    {
        return "Từ làng:";
    }

    protected override string getDutchText()
    {
        return "Van dorpen:";
    }

    protected override string getTurkishText()
    {
        return "Köylerden:";
    }
}
