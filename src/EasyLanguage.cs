/*
 * Supplies the difficulty label "EASY" in twelve languages, and each override returns its own
 * fixed literal.
 */
using UnityEngine;

public class EasyLanguage : BaseLanguageAdapter {

	/// <summary>
	/// The Latin and Cyrillic literals are all upper case, as in the sibling HardLanguage and
	/// NormalLanguage labels.
	/// </summary>
	protected override string getEnglishText()
	{
		return "EASY";
	}
	protected override string getSpanishText ()
	{
		return "FÁCIL"; 
	}
	protected override string getRussianText ()
	{
		return "ЛЕГКО";
	}
	protected override string getItalianText ()
	{
		return "FACILE"; 
	}
	protected override string getChineseSimpleText()
	{
		return "简单";
	}
	protected override string getChineseTradText ()
	{
		return "簡單";
	}
	protected override string getJapaneseText ()
	{
		return "イージー"; 
	}
	protected override string getGermanText ()
	{
		return "LEICHT"; 
	}
	/// <summary>
	/// French repeats the Italian literal as an independent copy, so editing either one leaves the
	/// other unchanged.
	/// </summary>
	protected override string getFrenchText ()
	{
		return "FACILE";
	}
    protected override string getVietNamText()
    {
        return "DỄ";
    }
    protected override string getDutchText()
    {
        return "GEMAKKELIJK";
    }
    protected override string getTurkishText()
    {
        return "KOLAY";
    }
}
