using UnityEngine;

/// <summary>
/// Provides the "Strong Gate" title. Ten languages are overridden, and every override other than
/// English returns the English text, so the title is the same wherever it appears. Dutch and
/// Turkish are not overridden in this class.
/// </summary>
public class TitleSkill5100Language : BaseLanguageAdapter
{
    protected override string getEnglishText()
    {
        return "Strong Gate";
    }
    protected override string getSpanishText()
    {
        // Delegating to getEnglishText means changing that one method changes all ten languages.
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
