/*
 * Returns the name "Evil Acolyte" for ten languages, one fixed string per BaseLanguageAdapter
 * override, with nothing stored or formatted.
 */
using Facebook.Unity;

/// <summary>
/// No Vietnamese or Dutch override exists, so those languages fall back to BaseLanguageAdapter.
/// </summary>
public class ID14TraingCampLanguage : BaseLanguageAdapter
{
    protected override string getEnglishText()
    {
        return "Evil Acolyte";
    }

    protected override string getSpanishText()
    {
        return "Acólito malvado";
    }

    protected override string getRussianText()
    {
        return "Тёмный Аколит";
    }

    protected override string getItalianText()
    {
        return "Accolito Demoniaco";
    }

    protected override string getChineseSimpleText()
    {
        return "邪恶的助手";
    }

    protected override string getChineseTradText()
    {
        return "邪惡的助手";
    }

    protected override string getJapaneseText()
    {
        // Japanese writes the English name phonetically in katakana rather than translating it.
        return "イーヴィルアコライト";
    }

    protected override string getGermanText()
    {
        return "Böser Akolyth";
    }

    protected override string getFrenchText()
    {
        return "Acolyte maléfique";
    }

    protected override string getTurkishText()
    {
        return "Kötü Akolit";
    }
}
