/// <summary>
/// Label for the clan requirement field, one override per language.
/// </summary>
public class RequirementLanguage : BaseLanguageAdapter
{
    public RequirementLanguage()
    {

    }
    protected override string getEnglishText ()
	{
		return "Requirement";
	}
	protected override string getSpanishText ()
	{
		return "Requisitos";
	}
	protected override string getRussianText ()
	{
		 return "Требования";
	}
	protected override string getItalianText ()
	{
		return "Requisiti";
	}
	protected override string getChineseSimpleText ()
	{
		return "需求";
	}
	protected override string getChineseTradText ()
	{
		return "需求";
	}
	protected override string getJapaneseText ()
	{
		return "要件";
	}
	protected override string getGermanText ()
	{
		return "Anforderungen";
	}
	protected override string getFrenchText ()
	{
		return "Exigences";
	}

	protected override string getVietNamText ()
	{
		return "Yêu Cầu";
	}

	protected override string getDutchText ()
	{
		return "eis";
	}

	protected override string getTurkishText ()
	{
		return "Gereksinim";
	}

}
