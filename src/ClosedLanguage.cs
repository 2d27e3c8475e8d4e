/// <summary>
/// Supplies the "Closed" label in twelve languages by overriding one BaseLanguageAdapter getter per
/// language, each returning a constant literal. There are no fields, so all instances return
/// identical text.
/// </summary>
public class ClosedLanguage : BaseLanguageAdapter
{
    /// <summary>
    /// No arguments and no state, so nothing needs initialising here.
    /// </summary>
    public ClosedLanguage()
    {

    }
    protected override string getEnglishText ()
	{
		return "Closed";
	}
	protected override string getSpanishText ()
	{
		return "cerrado";
	}
	protected override string getRussianText ()
	{
		return "Закрытый клан";
		
	}
	protected override string getItalianText ()
	{
		return "Chiuso";
	}
	protected override string getChineseSimpleText ()
	{
		// The Chinese texts here mean "Closed".
		return "已关闭";
	}
	protected override string getChineseTradText ()
	{
		return "已關閉";
	}
	protected override string getJapaneseText ()
	{
		return "受付終了";
	}
	protected override string getGermanText ()
	{
		return "Geschlossen";
	}
	protected override string getFrenchText ()
	{
		return "Fermée";
	}

	protected override string getVietNamText ()
	{
		return "Đóng";
	}

	protected override string getDutchText ()
	{
		return "gesloten";
	}

	protected override string getTurkishText ()
	{
		return "Kapalı";
	}
}
