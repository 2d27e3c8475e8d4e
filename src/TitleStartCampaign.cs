/// <summary>
/// Returns the 'Start Campaign' heading in twelve languages as constants. Unlike the prompt text in
/// NoteStartCampaignLanguage, it takes no constructor argument and holds no state.
/// </summary>
public class TitleStartCampaign : BaseLanguageAdapter
{
	public TitleStartCampaign ()
	{
	}

	protected override string getEnglishText ()
	{
		return "Start Campaign";
	}

	protected override string getSpanishText ()
	{
		return "Iniciar campaña";
	}

	protected override string getRussianText ()
	{
		return "Начать кампанию";
	}

	protected override string getItalianText ()
	{
		return "Inizia Campagna";
	}

	protected override string getChineseSimpleText ()
	{
		return "开始战役";
	}

	protected override string getChineseTradText ()
	{
		return "開始戰役";
	}

	protected override string getJapaneseText ()
	{
		return "キャンペーンを開始";
	}

	protected override string getGermanText ()
	{
		// German capitalizes both words here, as do the Italian and French headings.
		return "Kampagne Starten";
	}

	protected override string getFrenchText ()
	{
		return "Commencer la Campagne";
	}

	protected override string getVietNamText ()
	{
		return "Bắt đầu chiến dịch";
	}

	protected override string getDutchText ()
	{
		return "Start campagne";
	}

	protected override string getTurkishText ()
	{
		return "Sefere Başla";
	}
}
