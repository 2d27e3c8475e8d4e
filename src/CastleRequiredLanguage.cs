/// <summary>
/// Formats the required castle level into an English or Vietnamese label; every other language is
/// left to BaseLanguageAdapter.
/// </summary>
public class CastleRequiredLanguage : BaseLanguageAdapter
{
    int hqRequired;

    public CastleRequiredLanguage (int hqRequired)
    {
        this.hqRequired = hqRequired;
    }

    protected override string getEnglishText()
    {
        // With hqRequired 5 this returns "Castle Lv.5 required".
        return string.Format("Castle Lv.{0} required", hqRequired);
    }

    protected override string getVietNamText()
    {
        return string.Format("Yêu cầu lâu đài Lv.{0}", hqRequired);
    }
}
