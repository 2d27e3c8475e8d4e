/// <summary>
/// Returns the fixed name of the War Hero achievement title in ten languages. There is no
/// constructor state or formatting, and each override returns a literal, so every instance gives
/// the same text for a given language.
/// </summary>
public class TitleWarHeroAchievementLanguage : BaseLanguageAdapter
{
	protected override string getEnglishText()
	{
		return "War Hero";
	}

	protected override string getSpanishText()
	{
		return "Heroe de guerra";
	}

	protected override string getRussianText()
	{
		return "Герой войны";
	}

	protected override string getItalianText()
	{
		return "Eroe di Guerra";
	}

	protected override string getChineseSimpleText()
	{
		return "战争英雄";
	}

	protected override string getChineseTradText()
	{
		return "戰爭英雄";
	}

	protected override string getJapaneseText()
	{
		return "戦の英雄";
	}

	protected override string getGermanText()
	{
		return "Kriegsheld";
	}

	protected override string getFrenchText()
	{
		return "Héros de Guerre";
	}

	protected override string getDutchText()
	{
		return "Oorlogsheld";
	}
}
