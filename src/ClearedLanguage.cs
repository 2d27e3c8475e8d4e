/// <summary>
/// Supplies the "Cleared!" label in twelve languages, one BaseLanguageAdapter override per
/// language, each returning a fixed string with no stored state or formatting, so repeated calls
/// give the same text.
/// </summary>
public class ClearedLanguage : BaseLanguageAdapter
{
    protected override string getEnglishText()
    {
        return "Cleared!";
    }

    protected override string getSpanishText()
    {
        return "¡Completado!";
    }

    protected override string getRussianText()
    {
        return "Завершено!";
    }

    protected override string getItalianText()
    {
        return "Cancellato!";
    }

    protected override string getChineseSimpleText()
    {
        return "清除！";
    }

    protected override string getChineseTradText()
    {
        // Traditional Chinese returns the same characters as the simplified override.
        return "清除！";
    }

    protected override string getJapaneseText()
    {
        // Japanese is the only string here without an exclamation mark.
        return "クリア";
    }

    protected override string getGermanText()
    {
        return "Abgeschlossen!";
    }

    protected override string getFrenchText()
    {
        // French puts a space before the mark, as French typography does.
        return "Terminé !";
    }

    protected override string getVietNamText()
    {
        return "Quét sạch!";
    }
    protected override string getDutchText()
    {
        return "Verslagen!";
    }

    protected override string getTurkishText()
    {
        return "Temizlendi!";
    }
}
