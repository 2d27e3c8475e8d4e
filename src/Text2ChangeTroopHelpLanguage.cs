/// <summary>
/// Supplies the 'Selectable Races' label that ChangeTroopHelpDialog writes into text2 when it
/// starts. Each language override returns one constant string.
/// </summary>
public class Text2ChangeTroopHelpLanguage : BaseLanguageAdapter
{
	public Text2ChangeTroopHelpLanguage ()
	{
	}

	protected override string getEnglishText ()
	{
		return "Selectable Races";
	}

	protected override string getSpanishText ()
	{
		return "Razas elegibles";
	}

	protected override string getRussianText ()
	{
		return "Доступные расы";
	}

	protected override string getItalianText ()
	{
		return "Gare Selezionabili";
	}

	protected override string getChineseSimpleText ()
	{
		return "可选择的种族";
	}

	protected override string getChineseTradText ()
	{
		// The Simplified and Traditional Chinese overrides differ only in character forms and are
		// kept as separate constants.
		return "可選擇的種族";
	}

	protected override string getJapaneseText ()
	{
		return "選択可能な種族";
	}

	protected override string getGermanText ()
	{
		return "Wählbare Rassen";
	}

	protected override string getFrenchText ()
	{
		return "Races disponibles";
	}

	protected override string getVietNamText ()
	{
		return "Chọn loại lính";
	}

	protected override string getDutchText ()
	{
		return "Beschikbare rassen";
	}

	protected override string getTurkishText ()
	{
		return "Seçilebilir Irklar";
	}
}
