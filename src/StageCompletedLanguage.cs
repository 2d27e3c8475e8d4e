/// <summary>
/// Supplies the "Stage Completed!" message in twelve languages, one BaseLanguageAdapter override
/// per language, each returning a fixed string with no stored state or formatting, so every call
/// for a language gives identical text.
/// </summary>
public class StageCompletedLanguage : BaseLanguageAdapter
{
    protected override string getEnglishText()
    {
        return "Stage Completed!";
    }

    protected override string getSpanishText()
    {
        return "¡Fase completada!";
    }

    protected override string getRussianText()
    {
        return "Уровень пройден!";
    }

    protected override string getItalianText()
    {
        return "Fase Completata!";
    }

    protected override string getChineseSimpleText()
    {
        return "过关！";
    }

    protected override string getChineseTradText()
    {
        // Traditional Chinese uses the traditional forms of the simplified characters.
        return "過關！";
    }

    protected override string getJapaneseText()
    {
        // Japanese ends with the same full-width exclamation mark the Chinese strings use.
        return "ステージクリア！";
    }

    protected override string getGermanText()
    {
        return "Etappe beendet!";
    }

    protected override string getFrenchText()
    {
        return "Niveau terminé!";
    }

    protected override string getVietNamText()
    {
        return "Đã hoàn thành !";
    }
    protected override string getDutchText()
    {
        // Dutch uses the word "Level" where most other languages translate "stage".
        return "Level voltooid!";
    }

    protected override string getTurkishText()
    {
        return "Bölüm Tamamlandı!";
    }
}
