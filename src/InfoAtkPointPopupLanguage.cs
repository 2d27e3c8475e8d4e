/*
 * Gives the description that AtkPointInfoPopUp prints under its title, in English and Vietnamese
 * only.
 */
using UnityEngine;

public class InfoAtkPointPopupLanguage : BaseLanguageAdapter
{
    protected override string getEnglishText()
    {
        return "That is the total points, your clan robbed during attacking one another clan.";
    }
    protected override string getVietNamText()
    {
        return "Đó là tổng số điểm, Clan của bạn cướp trong khi tấn công một gia tộc khác.";
    }
}
