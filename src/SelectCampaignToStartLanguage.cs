/// <summary>
/// Holds the prompt asking the player to pick a campaign to start, one fixed string for each of
/// twelve languages, which callers read through getText.
/// </summary>
public class SelectCampaignToStartLanguage : BaseLanguageAdapter
{
    /// <summary>
    /// Unlike the label adapters, these strings have no trailing colon or space, so they are used
    /// as a complete prompt.
    /// </summary>
    protected override string getEnglishText()
    {
        return "Select campaign to start";
    }

    protected override string getSpanishText()
    {
        return "Elegir campaña para comenzar";
    }

    protected override string getRussianText()
    {
        return "Выберите кампанию";
    }

    protected override string getItalianText()
    {
        return "Seleziona una campagna da iniziare";
    }

    /// <summary>
    /// The Chinese strings use the same word for campaign as CampaignInfoLanguage, so the two
    /// screens match.
    /// </summary>
    protected override string getChineseSimpleText()
    {
        return "选择开始的活动";
    }

    protected override string getChineseTradText()
    {
        return "選擇開始的活動";
    }

    protected override string getJapaneseText()
    {
        return "キャンペーンを選んで開始";
    }

    protected override string getGermanText()
    {
        return "Wähle eine Kampagne, die gestartet werden soll";
    }

    protected override string getFrenchText()
    {
        return "Sélectionner la campagne à démarrer";
    }

    protected override string getVietNamText()
    {
        return "Chọn chiến dịch bắt đầu";
    }

    protected override string getDutchText()
    {
        return "Selecteer een campagne om te starten";
    }

    protected override string getTurkishText()
    {
        return "Başlamak için seferi seç";
    }
}
