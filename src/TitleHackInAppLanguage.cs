/// <summary>
/// Localized short appeal for help, overridden for the same nine languages as
/// NoteHackInAppLanguage: English, Spanish, Russian, Italian, both Chinese scripts, Japanese,
/// German and French. Any other language gets its text from BaseLanguageAdapter.
/// </summary>
public class TitleHackInAppLanguage : BaseLanguageAdapter
{
    public TitleHackInAppLanguage()
    {
    }

    protected override string getEnglishText()
    {
        return "You can help us!";
    }

    protected override string getSpanishText()
    {
        return "¡Puedes ayudarnos!";
    }

    protected override string getRussianText()
    {
        return "Вы можете нам помочь?";
    }

    protected override string getItalianText()
    {
        return "Puoi aiutarci!";
    }

    protected override string getChineseSimpleText()
    {
        return "你可以帮助我们！";
    }

    protected override string getChineseTradText()
    {
        return "你可以幫助我們！";
    }

    protected override string getJapaneseText()
    {
        return "資金的援助を求ム！";
    }

    protected override string getGermanText()
    {
        return "Du kannst uns helfen!";
    }

    protected override string getFrenchText()
    {
        return "Vous pouvez nous aider !";
    }
}
