/// <summary>
/// Label for the warship dialog's first row, in twelve languages, each override returning a fixed
/// string. WarshipInfoDialogAdapter shows it beside the troop capacity number through the inherited
/// getText.
/// </summary>
public class Left1WarShipInfo : BaseLanguageAdapter
{
	protected override string getSpanishText ()
	{
		return "Capacidad de tropas";
	}
	
	protected override string getRussianText ()
	{
		return "Вместимость войск";
	}
	
	protected override string getEnglishText ()
	{
		return "Troop capacity";
	}
	
	protected override string getItalianText ()
	{
		return "Contenuto di Truppe";
	}
	
	protected override string getChineseSimpleText ()
	{
		return "部队能力";
	}
	
	protected override string getChineseTradText ()
	{
		return "部隊能力";
	}
	
	protected override string getJapaneseText ()
	{
		return "収容可能人数";
	}
	
	protected override string getGermanText ()
	{
		return "Truppenkapazität";
	}
	
	protected override string getFrenchText ()
	{
		return "Capacité de troupes";
	}
	
	protected override string getVietNamText ()
	{
		// The Vietnamese string ends with a space, and that space is part of the returned text.
		return "Số lượng lính ";
	}

	protected override string getDutchText ()
	{
		return "Troep capaciteit";
	}
	
	protected override string getTurkishText ()
	{
		return "Asker kapasitesi";
	}
}
