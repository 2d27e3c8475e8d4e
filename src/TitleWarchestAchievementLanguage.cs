/// <summary>
/// Returns the fixed name of the War chest achievement title in ten languages. There is no
/// constructor state or formatting, and each override returns a literal, so every instance gives
/// the same text for a given language.
/// </summary>
public class TitleWarchestAchievementLanguage : BaseLanguageAdapter
{
	protected override string getEnglishText()
	{
		return "War chest";
	}

	protected override string getSpanishText()
	{
		return "Cofre de guerra";
	}

	protected override string getRussianText()
	{
		return "Про запас";
	}

	protected override string getItalianText()
	{
		return "Bottino di Guerra";
	}

	protected override string getChineseSimpleText()
	{
		return "战争箱";
	}

	protected override string getChineseTradText()
	{
		return "戰爭箱";
	}

	protected override string getJapaneseText()
	{
		return "探検隊長";
	}

	protected override string getGermanText()
	{
		return "Kriegskasse";
	}

	protected override string getFrenchText()
	{
		return "Coffre de guerre";
	}

	protected override string getDutchText()
	{
		return "Oorlogskist";
	}
}
