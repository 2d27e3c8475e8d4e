/// <summary>
/// Returns the fixed name of the Conqueror achievement title in ten languages. There is no state or
/// formatting; each override returns a literal string.
/// </summary>
public class TitleConquerorAchievementLanguage : BaseLanguageAdapter
{
	protected override string getEnglishText()
	{
		return "Conqueror";
	}

	protected override string getSpanishText()
	{
		return "Conquistador";
	}

	protected override string getRussianText()
	{
		return "Завоеватель";
	}

	protected override string getItalianText()
	{
		return "Conquistatore";
	}

	protected override string getChineseSimpleText()
	{
		return "征服者";
	}

	/// <summary>
	/// Both Chinese forms and the Japanese text use the same three characters.
	/// </summary>
	protected override string getChineseTradText()
	{
		return "征服者";
	}

	protected override string getJapaneseText()
	{
		return "征服者";
	}

	protected override string getGermanText()
	{
		return "Eroberer";
	}

	protected override string getFrenchText()
	{
		return "Conquérant";
	}

	protected override string getDutchText()
	{
		return "Overwinnaar";
	}
}
