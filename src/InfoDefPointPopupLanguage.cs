/*
 * Gives the description line that DefPointInfoPopUp shows beneath its title, overridden for
 * English and Vietnamese only.
 */
using UnityEngine;

public class InfoDefPointPopupLanguage : BaseLanguageAdapter
{
    protected override string getEnglishText()
    {
        return "That is the total point, your clan must protect one another clan attacks and robs thems.";
    }
    protected override string getVietNamText()
    {
        return "Đó là điểm tổng cộng, Clan của bạn phải bảo vệ chống Clan khác tấn công và cướp chúng";
    }
}
