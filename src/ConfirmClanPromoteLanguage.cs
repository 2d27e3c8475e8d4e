/*
 * Holds the promote dialog's question and title. Both classes override only the English and
 * Vietnamese methods. The question always names vice leader, whatever newRole the adapter holds.
 */
using UnityEngine;

public class NoteClanPromoteLanguage : BaseLanguageAdapter
{

    protected override string getEnglishText()
    {
        return "Do you want to promote this member to vice leader?";
    }


    protected override string getVietNamText()
    {
        return "Bạn có muốn nâng thành viên này thành phó clan ?";
    }
}
public class PromoteMemberLAnguage : BaseLanguageAdapter
{

    protected override string getEnglishText()
    {
        return "Promote Vice Leader";
    }

    protected override string getVietNamText()
    {
        return "Nâng lên phó clan";
    }
}
