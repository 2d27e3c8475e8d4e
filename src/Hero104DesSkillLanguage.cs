/// <summary>
/// Supplies skill description overrides: English returns string.Empty, Spanish and Russian also
/// return string.Empty directly, and Simplified Chinese and Korean return whatever getEnglishText
/// gives.
/// </summary>
public class Hero104DesSkillLanguage:BaseLanguageAdapter
{
    public Hero104DesSkillLanguage()
    {
    }
    
    protected override string getSpanishText()
    {
        return string.Empty;
    }

    protected override string getRussianText()
    {
        return string.Empty;
    }
    
    protected override string getChineseSimpleText()
    {
        return this.getEnglishText();
    }

    protected override string getKoreanText()
    {
        return this.getEnglishText();
    }
    
    protected override string getEnglishText()
    {
        return string.Empty;
    }
}
