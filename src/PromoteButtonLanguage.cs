/*
 * Supplies the promote button label in twelve languages. Each override returns one fixed string,
 * and BaseLanguageAdapter selects which one is displayed. Casing is not uniform across languages:
 * several labels start in lowercase while the English, Vietnamese and Dutch ones are capitalised.
 */
using UnityEngine;

public class PromoteButtonLanguage : BaseLanguageAdapter
{
	protected override string getEnglishText()
	{
		return "Promote";
	}
	protected override string getSpanishText()
	{
		return "promover";
	}
	protected override string getRussianText()
	{
		return "поощрение";
	}
	protected override string getItalianText()
	{
		return "promuovere";
	}
	protected override string getChineseSimpleText()
	{
		return "促进";
	}
	protected override string getChineseTradText()
	{
		return "促進";
	}
	protected override string getJapaneseText()
	{
		return "促進";
	}
	protected override string getGermanText()
	{
		return "fördern";
	}
	protected override string getFrenchText()
	{
		return "promouvoir";
	}
	protected override string getVietNamText()
	{
		return "Nâng";
	}
	protected override string getDutchText()
	{
		return "Promoten";
	}
    protected override string getTurkishText()
    {
        return "Teşvik";
    }
}
