/// <summary>
/// Supplies the localized Northland title by overriding one text hook per language of
/// BaseLanguageAdapter. Each string holds the region name, a newline, then a subtitle; some
/// variants keep a space after the newline and others do not, so the second lines differ slightly
/// in indentation.
/// </summary>
public class NorthlandLanguage : BaseLanguageAdapter
{

	public NorthlandLanguage()
	{
	}

	protected override string getEnglishText()
	{
		return "Northland \n Kingdom of Mankind";
	}

	protected override string getSpanishText()
	{
		return "Northland \n Reino de los hombres";
	}

	protected override string getRussianText()
	{
		return "Северный край \n Королевство людей";
	}

	protected override string getItalianText()
	{
		return "Terra del Nord\n Regno dell'Umanità";
	}

	protected override string getChineseSimpleText()
	{
		return "北国\n人类之王";
	}
	protected override string getChineseTradText()
	{
		return "北國\n人類之王";
	}

	protected override string getJapaneseText()
	{
		return "ノースランド\n人類の王国";
	}
	protected override string getGermanText()
	{
		return "Nordland\nKönigreich der Menschen";
	}
	protected override string getFrenchText()
	{
		return "Terres du Nord\nRoyaume de l'Humanité";
	}
}
