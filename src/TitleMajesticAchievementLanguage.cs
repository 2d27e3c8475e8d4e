/// <summary>
/// Returns the fixed name of the Majestic achievement title in ten languages. There is no
/// constructor state or formatting, and each override returns a literal, so every instance gives
/// the same text for a given language.
/// </summary>
public class TitleMajesticAchievementLanguage : BaseLanguageAdapter
{
	protected override string getEnglishText()
	{
		return "Majestic";
	}

	protected override string getSpanishText()
	{
		return "Majestuoso";
	}

	protected override string getRussianText()
	{
		return "Грандиозно";
	}

	protected override string getItalianText()
	{
		return "Grandioso";
	}

	protected override string getChineseSimpleText()
	{
		return "雄伟";
	}

	protected override string getChineseTradText()
	{
		return "雄偉";
	}

	protected override string getJapaneseText()
	{
		return "威風堂々";
	}

	protected override string getGermanText()
	{
		return "Majestätisch";
	}

	protected override string getFrenchText()
	{
		return "Majestueux";
	}

	protected override string getDutchText()
	{
		return "majestueus";
	}
}
