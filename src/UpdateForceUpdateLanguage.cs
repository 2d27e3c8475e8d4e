/// <summary>
/// Returns the short Update label, one constant per language, matching for most languages the verb
/// used in the TitleForceUpdateLanguage heading.
/// </summary>
public class UpdateForceUpdateLanguage : BaseLanguageAdapter
{
	protected override string getEnglishText()
	{
		return "Update";
	}

	protected override string getSpanishText()
	{
		return "Actualizar";
	}

	protected override string getRussianText()
	{
		return "Обновить";
	}

	protected override string getItalianText()
	{
		return "Aggiorna";
	}

	protected override string getChineseSimpleText()
	{
		return "更新";
	}

	protected override string getChineseTradText()
	{
		return "更新";
	}

	/// <summary>
	/// Japanese adds a word for start, making it longer than the other labels.
	/// </summary>
	protected override string getJapaneseText()
	{
		return "アップデート開始";
	}

	protected override string getGermanText()
	{
		return "Aktualisieren";
	}

	protected override string getFrenchText()
	{
		return "Mise à jour";
	}

	protected override string getVietNamText()
	{
		return "Cập nhật";
	}

	protected override string getDutchText()
	{
		return "Update";
	}

	protected override string getTurkishText()
	{
		return "Güncelle";
	}
}
