/// <summary>
/// Supplies the label for a food storage's first info line, which FoodStorageInfoDialogAdapter
/// pairs with the formatted maximum hold. Each of the twelve overrides returns a fixed string, and
/// callers obtain it through the inherited getText.
/// </summary>
public class Left1FoodStorageInfo : BaseLanguageAdapter
{
	public Left1FoodStorageInfo ()
	{
	}

	override protected string getSpanishText()
	{
		return "Soporta max";
	}

	override protected string getRussianText()
	{
		return "Макс.вместимость";
	}

	override protected string getEnglishText()
	{
		return "Hold max";
	}

	override protected string getItalianText()
	{
		return "Contiene Massimo";
	}

	override protected string getChineseSimpleText()
	{
		return "最大储存量";
	}

	override protected string getChineseTradText()
	{
		return "最大儲存量";
	}

	override protected string getJapaneseText()
	{
		return "食料貯蔵限度";
	}

	override protected string getGermanText()
	{
		return "Max. Lagerkapazität";
	}

	override protected string getFrenchText()
	{
		return "Capacité max";
	}

	override protected string getVietNamText()
	{
		return "Sức chứa tối đa";
	}

	override protected string getDutchText()
	{
		return "Houdt maximaal";
	}

	override protected string getTurkishText()
	{
		return "Depo Kapasitesi";
	}
}
