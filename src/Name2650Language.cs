
/// <summary>
/// Supplies the display name "Elite Genie", with the word Elite wrapped in a rich-text color tag.
/// Every language override in this class returns the English string, so Spanish, Russian, Italian,
/// both Chinese variants, Japanese, German, French and Vietnamese all show the same text. Languages
/// not overridden here take whatever the base adapter returns.
/// </summary>
public class Name2650Language : BaseLanguageAdapter
{         
    protected override string getSpanishText()
    {
        return getEnglishText();
    }
    protected override string getRussianText()
    {
        return getEnglishText();
    }

    protected override string getEnglishText() {
        return "<color='#fed820'>Elite</color> Genie";
    }
    protected override string getItalianText()
    {
        return getEnglishText();
    }
    protected override string getChineseSimpleText()
    {
        return getEnglishText();
    }    
    protected override string getChineseTradText()
    {
        return getEnglishText();
    }    
    protected override string getJapaneseText()
    {
        return getEnglishText();
    }    
    protected override string getGermanText()
    {
        return getEnglishText();
    }    
    protected override string getFrenchText()
    {
        return getEnglishText();
    }    
    protected override string getVietNamText()
    {
        return getEnglishText();
    }    
}
