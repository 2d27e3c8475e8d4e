/// <summary>
/// Holds the campaign info heading in twelve languages, one fixed string per override, which
/// callers read through getText.
/// </summary>
public class CampaignInfoLanguage : BaseLanguageAdapter
{
    protected override string getEnglishText()
    {
        return "Campaign Info : ";
    }


    protected override string getSpanishText()
    {
        return "Información de campaña: ";
    }

    protected override string getRussianText()
    {
        return "Информация о кампании: ";
    }

    protected override string getItalianText()
    {
        return "Info sulla Campagna: ";
    }

    protected override string getChineseSimpleText()
    {
        return "活动信息：";
    }

    protected override string getChineseTradText()
    {
        return "活動信息：";
    }

    protected override string getJapaneseText()
    {
        return "キャンペーン情報：";
    }

    protected override string getGermanText()
    {
        return "Infos zur Kampagne:";
    }

    protected override string getFrenchText()
    {
        return "Infos de campagne :";
    }

    /// <summary>
    /// Vietnamese alone has no colon, and the German, French, Dutch and Turkish strings end without
    /// the trailing space that the English one has, so anything added after the label is spaced
    /// unevenly.
    /// </summary>
    protected override string getVietNamText()
    {
        return "Thông tin chiến dịch";
    }

    protected override string getDutchText()
    {
        return "Campagne-info:";
    }

    protected override string getTurkishText()
    {
        return "Sefer Bilgisi:";
    }
}
