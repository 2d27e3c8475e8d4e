/// <summary>
/// Returns the fixed name of the Payback achievement title in ten languages. There is no
/// constructor state or formatting, and each override returns a literal, so every instance gives
/// the same text for a given language.
/// </summary>
public class TitlePaybackAchievementLanguage : BaseLanguageAdapter
{
	protected override string getEnglishText()
	{
		return "Payback";
	}

	protected override string getSpanishText()
	{
		return "Venganza";
	}

	protected override string getRussianText()
	{
		return "Расплата";
	}

	protected override string getItalianText()
	{
		return "Restituisci";
	}

	protected override string getChineseSimpleText()
	{
		return "投资回收期";
	}

	protected override string getChineseTradText()
	{
		return "投資回收期";
	}

	protected override string getJapaneseText()
	{
		return "報復者";
	}

	protected override string getGermanText()
	{
		return "Rache";
	}

	protected override string getFrenchText()
	{
		return "Revenge";
	}

	protected override string getDutchText()
	{
		return "Betaald zetten";
	}
}
