/// <summary>
/// Returns the title prompting the player to choose a gate, one short constant per language with no
/// arguments.
/// </summary>
public class TitleGateChooseLanguage : BaseLanguageAdapter
{
	protected override string getSpanishText()
	{
		return "Escoger puerta";
	}

	protected override string getRussianText()
	{
		return "Выберите ворота";
	}

	protected override string getEnglishText()
	{
		return "Choose Gate";
	}

	protected override string getItalianText()
	{
		return "Scegli Porta";
	}

	protected override string getChineseSimpleText()
	{
		// The two Chinese variants differ only in the characters for choose, written in each
		// script.
		return "选择门";
	}

	protected override string getChineseTradText()
	{
		return "選擇門";
	}

	protected override string getJapaneseText()
	{
		// Japanese uses a noun phrase meaning selection of the door rather than a command.
		return "扉の選択";
	}

	protected override string getGermanText()
	{
		return "Tor wählen";
	}

	protected override string getFrenchText()
	{
		return "Choisir une Porte";
	}

	protected override string getVietNamText()
	{
		return "Chọn Cổng";
	}

	protected override string getDutchText()
	{
		return "Kies poort";
	}

	protected override string getTurkishText()
	{
		return "Kapıyı seç";
	}
}
