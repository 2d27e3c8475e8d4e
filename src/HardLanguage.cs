/*
 * Supplies the difficulty label "HARD" in twelve languages, and each override returns its own
 * fixed literal.
 */
using UnityEngine;

public class HardLanguage : BaseLanguageAdapter {
	/// <summary>
	/// Labels are upper case in the Latin and Cyrillic scripts, matching EasyLanguage and
	/// NormalLanguage.
	/// </summary>
	protected override string getEnglishText()
	{
		return "HARD";
	}
	protected override string getSpanishText ()
	{
		return "DIFÍCIL"; 
	}
	protected override string getRussianText ()
	{
		return "СЛОЖНО";
	}
	protected override string getItalianText ()
	{
		return "DIFFICILE"; 
	}
	protected override string getChineseSimpleText()
	{
		return "困难";
	}
	protected override string getChineseTradText ()
	{
		return "困難";
	}
	protected override string getJapaneseText ()
	{
		return "ハード"; 
	}
	protected override string getGermanText ()
	{
		return "SCHWER"; 
	}
	/// <summary>
	/// French and Italian both return "DIFFICILE" as separate literals, so a change to one does not
	/// carry over.
	/// </summary>
	protected override string getFrenchText ()
	{
		return "DIFFICILE";
	}
    protected override string getVietNamText()
    {
        return "KHÓ";
    }
    protected override string getDutchText()
    {
        return "MOEILIJK";
    }
    protected override string getTurkishText()
    {
        return "ZOR";
    }
}
