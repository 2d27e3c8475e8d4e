/// <summary>
/// Supplies the label for a colossus's first info line in twelve languages. Each override returns a
/// fixed string, and callers read it through the inherited getText.
/// </summary>
public class Left1ColosusInfo : BaseLanguageAdapter
{
	public Left1ColosusInfo ()
	{
	}

	override protected string getSpanishText()
	{
		return "Runa Máx";
	}

	override protected string getRussianText()
	{
		return "Макс. рун";
	}

	override protected string getEnglishText()
	{
		return "Max rune";
	}

	override protected string getItalianText()
	{
		return "Rune Massime";
	}

	override protected string getChineseSimpleText()
	{
		return "最大符文";
	}

	/// <summary>
	/// The text is identical to the simplified Chinese override.
	/// </summary>
	override protected string getChineseTradText()
	{
		return "最大符文";
	}

	override protected string getJapaneseText()
	{
		return "最大ルーン数";
	}

	override protected string getGermanText()
	{
		return "Max. Rune";
	}

	override protected string getFrenchText()
	{
		return "Rune max";
	}

	/// <summary>
	/// The trailing space is part of the returned value.
	/// </summary>
	override protected string getVietNamText()
	{
		return "Rune tối đa ";
	}

	override protected string getDutchText()
	{
		return "Max. Rune";
	}

	override protected string getTurkishText()
	{
		return "Azami rün";
	}
}
