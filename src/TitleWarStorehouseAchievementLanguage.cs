/// <summary>
/// Returns the fixed name of the War Storehouse achievement title in ten languages. There is no
/// constructor state or formatting, and each override returns a literal string, so every instance
/// yields the same text for a given language.
/// </summary>
public class TitleWarStorehouseAchievementLanguage : BaseLanguageAdapter
{
	protected override string getEnglishText()
	{
		return "War Storehouse";
	}

	protected override string getSpanishText()
	{
		return "Almacén de guerra";
	}

	protected override string getRussianText()
	{
		return "Военный склад";
	}

	protected override string getItalianText()
	{
		return "Deposito di Guerra";
	}

	protected override string getChineseSimpleText()
	{
		return "战争仓库";
	}

	protected override string getChineseTradText()
	{
		return "戰爭倉庫";
	}

	protected override string getJapaneseText()
	{
		return "戦の金庫番";
	}

	protected override string getGermanText()
	{
		return "Kriegslagerhaus";
	}

	protected override string getFrenchText()
	{
		return "Entrepôt de Guerre";
	}

	protected override string getDutchText()
	{
		return "Oorlogswarenhuis";
	}
}
