/// <summary>
/// Supplies the label for a garrison's first info line and is used by both the reaper and supporter
/// adapters. Each of the twelve language overrides returns a fixed string with no placeholder.
/// </summary>
public class Left1DefCampInfo : BaseLanguageAdapter
{
	public Left1DefCampInfo ()
	{
	}

	override protected string getSpanishText()
	{
		return "Capacidad de tropas";
	}

	override protected string getRussianText()
	{
		return "Вместимость войск";
	}

	override protected string getEnglishText()
	{
		return "Troop capacity";
	}

	override protected string getItalianText()
	{
		return "Contenuto di Truppe";
	}

	override protected string getChineseSimpleText()
	{
		return "部队能力";
	}

	/// <summary>
	/// This differs from the simplified Chinese text only in the character form of one glyph.
	/// </summary>
	override protected string getChineseTradText()
	{
		return "部隊能力";
	}

	override protected string getJapaneseText()
	{
		return "収容可能人数";
	}

	override protected string getGermanText()
	{
		return "Truppenkapazität";
	}

	override protected string getFrenchText()
	{
		return "Capacité de troupes";
	}

	override protected string getVietNamText()
	{
		return "Số lượng lính";
	}

	override protected string getDutchText()
	{
		return "Troep capaciteit";
	}

	override protected string getTurkishText()
	{
		return "Asker kapasitesi";
	}
}
