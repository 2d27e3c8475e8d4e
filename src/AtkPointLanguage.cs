/*
 * Gives the title that AtkPointInfoPopUp puts on its first line. Only English, Vietnamese, Dutch
 * and Turkish are overridden here, and the Dutch and Turkish overrides return the English words.
 */
using UnityEngine;

public class AtkPointLanguage : BaseLanguageAdapter
{
    protected override string getEnglishText()
    {
        return "Offensive Point";
    }
    protected override string getVietNamText()
    {
        return "Điểm tấn công";
    }

    protected override string getDutchText()
    {
        return "Offensive Point";
    }

    protected override string getTurkishText()
    {
        return "Offensive Point";
    }
}
