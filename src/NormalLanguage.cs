/*
 * Supplies the difficulty label "NORMAL" in twelve languages, and each override returns its own
 * fixed literal.
 */
using UnityEngine;

public class NormalLanguage : BaseLanguageAdapter {
	protected override string getEnglishText()
	{
		return "NORMAL";
	}
	/// <summary>
	/// English, Spanish, German and French return separate "NORMAL" literals rather than calling
	/// getEnglishText, so changing the English label does not change the other three.
	/// </summary>
	protected override string getSpanishText ()
	{
		return "NORMAL"; 
	}
	protected override string getRussianText ()
	{
		return "НОРМАЛЬНО";
	}
	protected override string getItalianText ()
	{
		return "NORMALE"; 
	}
	protected override string getChineseSimpleText()
	{
		return "正常";
	}
	protected override string getChineseTradText ()
	{
		return "正常";
	}
	protected override string getJapaneseText ()
	{
		return "ノーマル"; 
	}
	protected override string getGermanText ()
	{
		return "NORMAL"; 
	}
	protected override string getFrenchText ()
	{
		return "NORMAL";
	}

    protected override string getVietNamText()
    {
        return "TRUNG BÌNH";
    }

    protected override string getDutchText()
    {
        return "NORMAAL";
    }

    protected override string getTurkishText()
    {
        return "ORTA";
    }
}
