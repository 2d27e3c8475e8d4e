/// <summary>
/// Returns the fixed name of the Stategist achievement title in ten languages. There is no state or
/// formatting; each override returns a literal string.
/// </summary>
public class TitleStategistAchievementLanguage : BaseLanguageAdapter
{
	protected override string getEnglishText()
	{
		return "Stategist";
	}

	protected override string getSpanishText()
	{
		return "Estratega";
	}

	protected override string getRussianText()
	{
		return "Стратег";
	}

	protected override string getItalianText()
	{
		return "Statega";
	}

	protected override string getChineseSimpleText()
	{
		return "策略者";
	}

	/// <summary>
	/// This string is the same as the simplified Chinese one.
	/// </summary>
	protected override string getChineseTradText()
	{
		return "策略者";
	}

	protected override string getJapaneseText()
	{
		return "戦略家";
	}

	protected override string getGermanText()
	{
		return "Stratege";
	}

	protected override string getFrenchText()
	{
		return "Stratège";
	}

	protected override string getDutchText()
	{
		return "Strateeg";
	}
}
