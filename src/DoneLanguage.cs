/// <summary>
/// Returns the word for a finished action in twelve languages, each as a constant from one
/// BaseLanguageAdapter override.
/// </summary>
public class DoneLanguage : BaseLanguageAdapter {

	public DoneLanguage ()
	{
	}

	protected override string getEnglishText()
	{
		return "Done";
	}

	protected override string getSpanishText()
	{
		return "Listo";
	}

	protected override string getRussianText()
	{
		return "Готово";
	}

	protected override string getItalianText()
	{
		return "Fatto";
	}

	protected override string getChineseSimpleText()
	{
		return "完成";
	}

	protected override string getChineseTradText()
	{
		// Simplified and Traditional Chinese share the same two characters here, so both overrides
		// return identical strings.
		return "完成";
	}

	protected override string getJapaneseText()
	{
		return "完了";
	}

	protected override string getGermanText()
	{
		return "Abgeschlossen";
	}

	protected override string getFrenchText()
	{
		return "Fait";
	}

	protected override string getVietNamText()
	{
		return "Xong";
	}

	protected override string getDutchText()
	{
		return "Klaar";
	}

	protected override string getTurkishText ()
	{
		return "Tamam";
	}
}
