/// <summary>
/// Supplies the 'Current Troop' label of the troop-change help dialog in twelve languages.
/// ChangeTroopHelpDialog creates an instance at start and writes its getText result into text1.
/// </summary>
public class Text1ChangeTroopHelpLanguage : BaseLanguageAdapter
{
	public Text1ChangeTroopHelpLanguage ()
	{
	}

	protected override string getEnglishText ()
	{
		return "Current Troop";
	}

	protected override string getSpanishText ()
	{
		return "Tropa actual";
	}

	protected override string getRussianText ()
	{
		return "Текущие войска";
	}

	protected override string getItalianText ()
	{
		return "Truppe Correnti";
	}

	protected override string getChineseSimpleText ()
	{
		return "现役部队";
	}

	protected override string getChineseTradText ()
	{
		return "現役部隊";
	}

	protected override string getJapaneseText ()
	{
		return "現在の部隊";
	}

	protected override string getGermanText ()
	{
		return "Aktuelle Truppen";
	}

	protected override string getFrenchText ()
	{
		return "Troupes actuelles";
	}

	protected override string getVietNamText ()
	{
		return "Lính hiện tại";
	}

	protected override string getDutchText ()
	{
		return "Huidige eenheid";
	}

	protected override string getTurkishText ()
	{
		// The Turkish string ends with a space, which is returned and rendered as part of the
		// label.
		return "Mevcut Birlik ";
	}
}
