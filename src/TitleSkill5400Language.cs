using UnityEngine;

/// <summary>
/// Provides the "Miracle Gate" title; only English and Vietnamese are overridden here.
/// </summary>
public class TitleSkill5400Language : BaseLanguageAdapter
{
    protected override string getEnglishText()
    {
        return "Miracle Gate";
    }
    protected override string getVietNamText()
    {
        return getEnglishText();
    }
}
