/// <summary>
/// Supplies the note text for the food storage dialog. The twelve overrides return fixed sentences
/// with no placeholder, so the wording does not reflect the storage's level or its capacity, which
/// the dialog shows separately.
/// </summary>
public class NoteFoodStorageInfo : BaseLanguageAdapter
{
	/// <summary>
	/// Parameterless, because nothing in the text depends on a building.
	/// </summary>
	public NoteFoodStorageInfo ()
	{
	}

	override protected string getSpanishText()
	{
		return "Almacén de alimentos aumenta tu capacidad de almacenaje de alimentos";
	}

	override protected string getRussianText()
	{
		return "Продовольственный склад позволяет вам хранить больше продовольствия";
	}

	override protected string getEnglishText()
	{
		return "Food Storage increases your Food storage capacity";
	}

	override protected string getItalianText()
	{
		return "Il Magazzino aumenta la capienza del Magazzino.";
	}

	override protected string getChineseSimpleText()
	{
		return "食物储存会增加您的食物储存量";
	}

	override protected string getChineseTradText()
	{
		return "食物儲存會增加您的食物儲存量";
	}

	override protected string getJapaneseText()
	{
		return "アップグレードすると、所有できる食料の量が増加します。";
	}

	override protected string getGermanText()
	{
		return "Das Nahrungslager erhöht die Kapazität Deines Nahrungslagers.";
	}

	override protected string getFrenchText()
	{
		return "L'entrepôt de Nourriture augmente votre capacité de stockage de nourriture.";
	}

	override protected string getVietNamText()
	{
		return "Kho chứa lương thực giúp tăng khả năng chứa lương thực cho bạn";
	}

	override protected string getDutchText()
	{
		return "Voedsel opslag verhoogt jouw voedsel opslag capaciteit";
	}

	override protected string getTurkishText()
	{
		return "Erzak Deposu Erzak depolama kapasiteni arttırır.";
	}
}
