/// <summary>
/// Label for the clan name field, one override per language.
/// </summary>
public class ClanNameLanguage : BaseLanguageAdapter
{
   
    public ClanNameLanguage()
    {

    }
	protected override string getEnglishText ()
	{
		return "Clan Name";
	}
	protected override string getSpanishText ()
	{
		return "Nombre del clan";
	}
	protected override string getRussianText ()
	{
		return "Название клана";
	}
	protected override string getItalianText ()
	{
		return "Nome del Clan";
	}
	protected override string getChineseSimpleText ()
	{
		return "氏族名称";
	}
	protected override string getChineseTradText ()
	{
		return "氏族名稱";
	}
	protected override string getJapaneseText ()
	{
		return "クランの名前";
	}
	protected override string getGermanText ()
	{
		return "Clan-Name";
	}
	protected override string getFrenchText ()
	{
		return "Nom du clan";
	}

	protected override string getVietNamText ()
	{
		return "Tên Clan";
	}

	protected override string getDutchText ()
	{
		return "Clan naam";
	}

	protected override string getTurkishText ()
	{
		return "Klan Adı";
	}

}
