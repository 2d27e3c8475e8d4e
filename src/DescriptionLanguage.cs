/// <summary>
/// Supplies the "Description" label in twelve languages by overriding one BaseLanguageAdapter
/// getter per language. Each override returns a fixed literal, and the class holds no fields.
/// </summary>
public class DescriptionLanguage : BaseLanguageAdapter
{
	/// <summary>
	/// Nothing to initialise, since the texts are constants.
	/// </summary>
	public DescriptionLanguage ()
	{
	}

	protected override string getEnglishText ()
	{
		return "Description"; 
	}

	protected override string getSpanishText ()
	{
		return "Descripción";
	}

	protected override string getRussianText ()
	{
		return "Описание";
    }

	protected override string getItalianText ()
	{
		return "Descrizione";
	}

	protected override string getChineseSimpleText ()
	{
		return "描述";
	}

	protected override string getChineseTradText ()
	{
		return "描述";
	}

	protected override string getJapaneseText ()
	{
		return "説明";
	}

	protected override string getGermanText ()
	{
		return "Beschreibung";
	}

	protected override string getFrenchText ()
	{
		return "Description";
	}

	protected override string getVietNamText ()
	{
		return "Thông Báo";
	}

	protected override string getDutchText ()
	{
		return "Beschrijving";
	}

	protected override string getTurkishText ()
	{
		return "Açıklama";
	}

}
