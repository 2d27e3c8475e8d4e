/*
 * Supplies the label for the leave-clan button in twelve languages. Each override returns one
 * fixed string, and BaseLanguageAdapter picks which one is shown. Simplified and traditional
 * Chinese get separate overrides and differ only in the script form of the same word.
 */
using UnityEngine;

public class LeaveButtonLanguage : BaseLanguageAdapter
{
	protected override string getEnglishText()
	{
		return "Leave";
	}
	protected override string getSpanishText()
	{
		return "Abandonar";
	}
	protected override string getRussianText()
	{
		return "Уйти";
	}
	protected override string getItalianText()
	{
		return "Abbandona";
	}
	protected override string getChineseSimpleText()
	{
		return "离开";
	}
	protected override string getChineseTradText()
	{
		return "離開";
	}
	protected override string getJapaneseText()
	{
		return "離脱";
	}
	protected override string getGermanText()
	{
		return "Verlassen";
	}
	protected override string getFrenchText()
	{
		return "Quitter";
	}
	protected override string getVietNamText()
	{
		return "Thoát";
	}
	protected override string getDutchText()
	{
		return "Verlaten";
	}
    protected override string getTurkishText()
    {
        return "Ayrıl";
    }
}
