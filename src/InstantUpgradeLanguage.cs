/// <summary>
/// Provides the short label for an instant upgrade in twelve languages, one constant string per
/// protected override. Because it is a label rather than a question, no variant ends with a
/// question mark. Callers read it through the inherited getText.
/// </summary>
public class InstantUpgradeLanguage : BaseLanguageAdapter
{

    protected override string getEnglishText()
    {
        return "Instant Upgrade";
    }
    protected override string getSpanishText()
    {
        return  "Actualización instantánea";
    }

    protected override string getRussianText()
    {
        return "Мгновенное улучшение";
    }

    protected override string getItalianText()
    {
        return "Aggiornamento Istantaneo";
    }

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
        // Japanese is phrased as a verb, to upgrade in an instant, where the others use a noun
        // phrase.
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
        return "Nâng cấp lập tức";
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
