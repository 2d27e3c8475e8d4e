/// <summary>
/// Returns the fixed name of the Reign of Undead achievement title in ten languages. There is no
/// constructor state or formatting, and each override returns a literal string, so every instance
/// yields the same text for a given language setting.
/// </summary>
public class TitleRegnofUndeadAchievementLanguage : BaseLanguageAdapter
{
	protected override string getEnglishText()
	{
		return "Reign of Undead";
	}

	protected override string getSpanishText()
	{
		return "Reino de los No-muertos";
	}

	protected override string getRussianText()
	{
		return "Власть мертвецов";
	}

	protected override string getItalianText()
	{
		return "Regno dei non morti";
	}

	protected override string getChineseSimpleText()
	{
		return "亡灵统治";
	}

	protected override string getChineseTradText()
	{
		return "亡靈統治";
	}

	protected override string getJapaneseText()
	{
		return "死者を統べる者";
	}

	protected override string getGermanText()
	{
		return "Herrschaft der Untoten";
	}

	protected override string getFrenchText()
	{
		return "Reigne des Morts-Vivants";
	}

	protected override string getDutchText()
	{
		return "Heerschappij van ondode";
	}
}
