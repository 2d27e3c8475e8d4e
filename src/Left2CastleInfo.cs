/// <summary>
/// Supplies a food capacity label in twelve languages by overriding BaseLanguageAdapter's
/// per-language getters. Each getter returns one fixed literal, with no state and no computation.
/// Which getter is called is decided outside this class. The simplified and traditional Chinese
/// overrides return the same characters.
/// </summary>
public class Left2CastleInfo : BaseLanguageAdapter
{
	protected override string getSpanishText()
	{
		return "Capacidad de alimento";
	}

	protected override string getRussianText()
	{
		return "Вместимость продовольствия";
	}

	protected override string getEnglishText()
	{
		return "Food capacity";
	}

	protected override string getItalianText()
	{
		return "Capienza di cibo";
	}

	protected override string getChineseSimpleText()
	{
		return "食物容量";
	}

	protected override string getChineseTradText()
	{
		return "食物容量";
	}

	protected override string getJapaneseText()
	{
		return "食料貯蔵限度";
	}

	protected override string getGermanText()
	{
		return "Nahrungskapazität";
	}

	protected override string getFrenchText()
	{
		return "Capacité de Nourriture";
	}

	protected override string getVietNamText()
	{
		return "Sức chứa lương thực";
	}

	protected override string getDutchText()
	{
		return "voedsel capaciteit";
	}

	protected override string getTurkishText()
	{
		return "Erzak Kapasitesi";
	}
}
