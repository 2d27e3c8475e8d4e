/// <summary>
/// Holds the title for the instant reinforcement prompt in twelve languages, each returned as a
/// constant literal by a protected override. A body text on the same subject is in
/// NoteInstantReinforceLanguage.
/// </summary>
public class TitleInstantReinforce : BaseLanguageAdapter
{

    protected override string getEnglishText()
    {
        return "Insta-Reinforce";
    }

    /// <summary>
    /// Vietnamese and Dutch follow English here; override order does not matter.
    /// </summary>
    protected override string getVietNamText()
    {
        return "Tuyển mộ lập tức";
    }

    protected override string getDutchText()
    {
        return "Onmiddelijk versterken";
    }

    protected override string getSpanishText()
    {
        return "Reforzar la insta";
    }

    protected override string getRussianText()
    {
        return "Инста-усилить";
    }

    protected override string getItalianText()
    {
        return "Insta-rafforzare";
    }

    protected override string getChineseSimpleText()
    {
        return "狂潮-加固";
    }

    protected override string getChineseTradText()
    {
        // Both Chinese overrides return the same characters, since none of them differ between the
        // scripts.
        return "狂潮-加固";
    }

    protected override string getJapaneseText()
    {
        return "インスタ強化";
    }

    protected override string getGermanText()
    {
        return "Insta-Verstärkung";
    }

    protected override string getFrenchText()
    {
        return "Renforcer les Insta";
    }

    protected override string getTurkishText()
    {
        return "Anında Takviye";
    }



}
