/// <summary>
/// Returns the word for background in twelve languages, one fixed string per language override of
/// BaseLanguageAdapter, so the text depends only on which language getter is called. The simplified
/// Chinese, traditional Chinese and Japanese getters all return the same characters, so editing one
/// of them does not change the other two.
/// </summary>
public class BackgroundTextLanguage : BaseLanguageAdapter
{

    protected override string getEnglishText()
    {
        return "Background";
    }

    protected override string getSpanishText()
    {
        return "Fondo";
    }

    protected override string getRussianText()
    {
        return "Фон";
    }

    protected override string getItalianText()
    {
        return "Sfondo";
    }

    protected override string getChineseSimpleText()
    {
        return "背景";
    }

    protected override string getChineseTradText()
    {
        return "背景";
    }

    protected override string getJapaneseText()
    {
        return "背景";
    }

    protected override string getGermanText()
    {
        return "Hintergrund";
    }

    protected override string getFrenchText()
    {
        return "Arrière-plan";
    }

    protected override string getVietNamText()
    {
        return "Nền";
    }

    protected override string getDutchText()
    {
        return "Achtergrond";
    }

    protected override string getTurkishText()
    {
        return "Arkaplan";
    }
}
