/// <summary>
/// Supplies the "Create Clan" button label in twelve languages, with one BaseLanguageAdapter getter
/// override per language returning a fixed literal. No state is kept.
/// </summary>
public class CreateClanLanguage :BaseLanguageAdapter
{
    public CreateClanLanguage()
    {

    }
    /// <summary>
    /// Most literals contain "\n" so the label spans two lines. The Italian, Chinese and Japanese
    /// literals stay on one line.
    /// </summary>
    protected override string getEnglishText ()
	{
		return "Create \n Clan";
	}
	protected override string getSpanishText ()
	{
		return "Crear \n Clan";
	}
	protected override string getRussianText ()
	{
		return "Создать \n клан";

	}
	protected override string getItalianText ()
	{
		return "Crea un Clan";
	}
	protected override string getChineseSimpleText ()
	{
		return "创建氏族";
	}
	protected override string getChineseTradText ()
	{
		return "創建氏族";
	}
	protected override string getJapaneseText ()
	{
		return "クランをつくる";
	}
	protected override string getGermanText ()
	{
		return "Clan\n Erstellen";
	}
	protected override string getFrenchText ()
	{
		return "Créer un\n Clan";
	}

	protected override string getVietNamText ()
	{
		return "Tạo\n Clan";
	}

	protected override string getDutchText ()
	{
		return "Maak \nClan";
	}

	protected override string getTurkishText ()
	{
		return "Klan\nKur";
	}
}
