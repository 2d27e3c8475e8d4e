/// <summary>
/// Supplies the 'Help' title that ChangeTroopHelpDialog writes into its title label at start. Each
/// language override returns one constant.
/// </summary>
public class TitleChangeTroopHelpLanguage :BaseLanguageAdapter
{
	public TitleChangeTroopHelpLanguage()
	{
	}

	protected override string getEnglishText()
	{
		return "Help";
	}

	protected override string getSpanishText()
	{
		return "Ayuda";
	}

	protected override string getRussianText()
	{
		return "Помощь";
	}

	protected override string getItalianText()
	{
		return "Aiuto";
	}

	protected override string getChineseSimpleText()
	{
		return "帮助";
	}

	protected override string getChineseTradText()
	{
		return "幫助";
	}

	protected override string getJapaneseText()
	{
		return "ヘルプ";
	}

	protected override string getGermanText()
	{
		return "Hilfe";
	}

	protected override string getFrenchText()
	{
		return "Aide";
	}

	protected override string getVietNamText()
	{
		return "Hướng Dẫn";
	}

	protected override string getDutchText()
	{
		// Dutch uses the same word as English, so both overrides return 'Help'.
		return "Help";
	}

	protected override string getTurkishText()
	{
		return "Yardım";
	}
}
