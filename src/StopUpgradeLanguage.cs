/// <summary>
/// Provides the label for stopping an upgrade, one constant string per language override, which
/// callers read through the inherited getText. The Dutch variant is the English phrase unchanged.
/// </summary>
public class StopUpgradeLanguage : BaseLanguageAdapter
{

    protected override string getEnglishText()
    {
        return "Stop upgrade";
    }
    protected override string getSpanishText()
    {
        return  "Parar mejora";
    }

    protected override string getRussianText()
    {
        return "Остановить улучшение";
    }

    protected override string getItalianText()
    {
        return "Ferma Aggiornamento";
    }

    protected override string getChineseSimpleText()
    {
        // Simplified and traditional Chinese differ only in the character for upgrade, so both
        // overrides need editing together.
        return "停止升级";

    }

    protected override string getChineseTradText()
    {
        return "停止升級";

    }

    protected override string getJapaneseText()
    {
        return "アップグレードを止める";
    }

    protected override string getGermanText()
    {
        return "Verbesserung stoppen";
    }

    protected override string getFrenchText()
    {
        return "Arrêter l'amélioration";
    }

    protected override string getVietNamText()
    {
        return "Dừng nâng cấp";
    }

    protected override string getDutchText()
    {
        return "Stop upgrade";
    }

    protected override string getTurkishText()
    {
        return "Geliştirmeyi durdur";
    }



}
