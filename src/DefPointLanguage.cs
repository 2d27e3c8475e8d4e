/*
 * Gives the title for DefPointInfoPopUp's first line, in English and Vietnamese only.
 */
using UnityEngine;

public class DefPointLanguage : BaseLanguageAdapter
{
    protected override string getEnglishText()
    {
        return "Defense Point";
    }
    protected override string getVietNamText()
    {
        return "Điểm phòng thủ";
    }
}
