/// <summary>
/// Left label of the wheat field dialog's second row, one fixed string per language for twelve
/// languages. WheatfieldInfoDialogAdapter pairs it with the hold-max value read from WheatfieldV2.
/// </summary>
public class Left2WheatFieldInfo : BaseLanguageAdapter
{
	
	protected override string getSpanishText ()
	{
		return "Soporta Máx";
	}
	
	protected override string getRussianText ()
	{
		return "Макс. вместимость";
	}
	
	protected override string getEnglishText ()
	{
		// The class has no fields, so creating a new instance on each call, as the adapter does,
		// costs nothing beyond the allocation.
		return "Hold max";
	}
	
	protected override string getItalianText ()
	{
		return "Contiene Massimo";
	}
	
	protected override string getChineseSimpleText ()
	{
		return "最大持续";
	}
	
	protected override string getChineseTradText ()
	{
		return "最大持續";
	}
	
	protected override string getJapaneseText ()
	{
		return "収穫限度";
	}
	
	protected override string getGermanText ()
	{
		return "Max. Lagerkapazität";
	}
	
	protected override string getFrenchText ()
	{
		return "Capacité max";
	}
	
	protected override string getVietNamText ()
	{
		return "Sức chứa tối đa";
	}

	protected override string getDutchText ()
	{
		return "Houd maximaal";
	}
	
	protected override string getTurkishText ()
	{
		return "Azami kapasite";
	}
	
}
