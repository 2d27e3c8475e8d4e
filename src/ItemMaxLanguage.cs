/// <summary>
/// Supplies the notice that an item has hit its maximum as one fixed sentence per language, each
/// override of a BaseLanguageAdapter per-language hook returning a constant.
/// </summary>
public class ItemMaxLanguage : BaseLanguageAdapter
{
	protected override string getSpanishText()
	{
		return "¡Este artículo ha llegado a MAX!";
	}

	protected override string getRussianText()
	{
		return "Этот предмет достиг максимума!";
	}

	/// <summary>
	/// English and French keep a space before the exclamation mark inside the literal, so it is
	/// part of the returned text.
	/// </summary>
	protected override string getEnglishText()
	{
		return "This item has reached MAX !";
	}
		
	protected override string getItalianText()
	{
		return "Quest'oggetto ha raggiunto il massimo!";
	}
		
	protected override string getChineseSimpleText()
	{
		return "这个项目达到了最大值！";
	}

	/// <summary>
	/// Traditional Chinese returns a bare label rather than a full sentence, so it is much shorter
	/// than the simplified Chinese text.
	/// </summary>
	protected override string getChineseTradText()
	{
		return "最大值";
	}

	protected override string getJapaneseText()
	{
		return "このアイテムは最大値に到達しました！";
	}

	protected override string getGermanText()
	{
		return "Dieser Gegenstand hat MAX erreicht!";
	}

	protected override string getFrenchText()
	{
		return "Cet objet a atteint MAX !";
	}

	protected override string getVietNamText()
	{
		return "Trang bị đã đạt cấp tối đa";
	}

	protected override string getDutchText()
	{
		return "Dit item heeft zijn maximum bereikt!";
	}

	protected override string getTurkishText()
	{
		return "Bu eşya AZAMİ seviyeye ulaştı!";
	}
}
