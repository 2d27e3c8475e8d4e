using UnityEngine;

/// <summary>
/// Provides the "Thunder Tower" title. Ten languages are overridden, and each non-English override
/// returns getEnglishText. Dutch and Turkish are not overridden in this class.
/// </summary>
public class TitleSkill6200Language : BaseLanguageAdapter
{
    protected override string getEnglishText()
    {
        return "Thunder Tower";
    }
    /// <summary>
    /// Editing getEnglishText changes every delegating language at once.
    /// </summary>
    protected override string getSpanishText()
    {
        return getEnglishText();
    }
    protected override string getRussianText()
    {
        return getEnglishText();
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
