/// <summary>
/// Returns the fixed heading "Achievement" in ten languages. It has no constructor or fields, and
/// each override returns a literal, so every instance gives the same text for a given language.
/// </summary>
public class TitleAchievementLanguage : BaseLanguageAdapter
{
	protected override string getEnglishText()
	{
		return "Achievement";
	}

	protected override string getSpanishText()
	{
		return "Logro";
	}

	protected override string getRussianText()
	{
		return "Достижения";
	}

	protected override string getItalianText()
	{
		return "Risultati";
	}

	protected override string getChineseSimpleText()
	{
		return "成就";
	}

	/// <summary>
	/// Traditional Chinese uses the same characters as simplified here.
	/// </summary>
	protected override string getChineseTradText()
	{
		return "成就";
	}

	protected override string getJapaneseText()
	{
		return "成果";
	}

	protected override string getGermanText()
	{
		return "Achievements";
	}

	protected override string getFrenchText()
	{
		return "Succès";
	}

	protected override string getDutchText()
	{
		return "Prestaties";
	}
}
