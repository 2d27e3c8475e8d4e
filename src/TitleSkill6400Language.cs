using UnityEngine;

/// <summary>
/// Provides the "Devastation Tower" title; only English and Vietnamese are overridden here.
/// </summary>
public class TitleSkill6400Language : BaseLanguageAdapter
{
    protected override string getEnglishText()
    {
        return "Devastation Tower";
    }
    protected override string getVietNamText()
    {
        return getEnglishText();
    }
}
