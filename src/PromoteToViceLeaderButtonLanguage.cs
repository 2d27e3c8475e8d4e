/*
 * Supplies the promote-to-vice-leader button label in twelve languages. Most strings embed a
 * newline so the label wraps onto two lines. BaseLanguageAdapter chooses which override's text is
 * shown.
 */
using UnityEngine;


public class PromoteToViceLeaderButtonLanguage : BaseLanguageAdapter
{
	protected override string getEnglishText()
	{
		// The spaces around the line break stay in the text and show at the edges of both wrapped
		// lines.
		return "Promote to \n Vice Leader";
	}
	protected override string getSpanishText()
	{
		return "Promover \npara Vice líder";
	}
	protected override string getRussianText()
	{
		return "Поощрять \nвице-лидера";
	}
	protected override string getItalianText()
	{
		return "Promuovere\nper Vice Leader";
	}
	protected override string getChineseSimpleText()
	{
		// Both Chinese variants have no line break, so they render on a single line.
		return "晋升副领导";
	}
	protected override string getChineseTradText()
	{
		return "晉升副領導";
	}
	protected override string getJapaneseText()
	{
		return "副リーダ\nーに昇格します。";
	}
	protected override string getGermanText()
	{
		return "Fördern,\num Vize-Führer";
	}
	protected override string getFrenchText()
	{
		return "Promouvoir \npour Vice chef";
	}
	protected override string getVietNamText()
	{
		return "Nâng lên \n Phó Clan";
	}
	protected override string getDutchText()
	{
		return "Bevorderen om\n leider Vice";
	}
    protected override string getTurkishText()
    {
        return "Lider Yardımcısı \niçin teşvik";
    }
}
