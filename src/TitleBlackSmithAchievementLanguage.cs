/// <summary>
/// Returns the fixed name of the BlackSmith achievement title in ten languages. There is no
/// constructor state or formatting, and each override returns a literal, so every instance gives
/// the same text for a given language.
/// </summary>
public class TitleBlackSmithAchievementLanguage : BaseLanguageAdapter
{
	protected override string getEnglishText()
	{
		return "BlackSmith";
	}

	protected override string getSpanishText()
	{
		return "Herrero";
	}

	protected override string getRussianText()
	{
		return "Кузнец";
	}

	protected override string getItalianText()
	{
		return "Maniscalco";
	}

	protected override string getChineseSimpleText()
	{
		return "铁匠";
	}

	protected override string getChineseTradText()
	{
		return "鐵匠";
	}

	protected override string getJapaneseText()
	{
		return "鍛治職人";
	}

	protected override string getGermanText()
	{
		return "Schmied";
	}

	protected override string getFrenchText()
	{
		return "Forgeron";
	}

	protected override string getDutchText()
	{
		return "Smid";
	}
}
