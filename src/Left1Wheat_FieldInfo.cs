/// <summary>
/// Left label of the wheat field dialog's first row, in twelve languages with one fixed string
/// each. WheatfieldInfoDialogAdapter places it beside the food-per-hour value through getText.
/// </summary>
public class Left1Wheat_FieldInfo : BaseLanguageAdapter
{
	
	protected override string getSpanishText ()
	{
		return "Comida por hora";
	}
	
	protected override string getRussianText ()
	{
		return "Продовольствие в час";
	}
	
	protected override string getEnglishText ()
	{
		// The label carries no number; the value is produced separately by
		// WheatfieldV2.getFoodPerHour.
		return "Food per hour";
	}
	
	protected override string getItalianText ()
	{
		return "Grano all'ora";
	}
	
	protected override string getChineseSimpleText ()
	{
		return "每小时食用";
	}
	
	protected override string getChineseTradText ()
	{
		return "每小時食用";
	}
	
	protected override string getJapaneseText ()
	{
		return "時間毎の生産量";
	}
	
	protected override string getGermanText ()
	{
		return "Nahrung pro Stunde";
	}
	
	protected override string getFrenchText ()
	{
		return "Nourriture par heure";
	}
	
	protected override string getVietNamText ()
	{
		return "Lương thực mỗi giờ";
	}

	protected override string getDutchText ()
	{
		return "Voedsel per uur";
	}
	
	protected override string getTurkishText ()
	{
		return "Saatlik Erzak";
	}
	
}
