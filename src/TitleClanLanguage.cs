/*
 * Supplies the clan command panel title in twelve languages, one fixed string per override,
 * selected by BaseLanguageAdapter. The Vietnamese and Dutch overrides return the English wording
 * unchanged. The two Chinese overrides share identical text, so each must be edited separately.
 */
using UnityEngine;

public class TitleClanLanguage : BaseLanguageAdapter
{
	protected override string getEnglishText()
	{
		return "Clan Command";
	}
	protected override string getSpanishText()
	{
		return "Comando de clanes";
	}
	protected override string getRussianText()
	{
		return "Командование кланаv";
	}
	protected override string getItalianText()
	{
		return "Comando del Clan";
	}
	protected override string getChineseSimpleText()
	{
		return "氏族命令";
	}
	protected override string getChineseTradText()
	{
		return "氏族命令";
	}
	protected override string getJapaneseText()
	{
		return "クランデータ";
	}
	protected override string getGermanText()
	{
		return "Clan Übersicht";
	}
	protected override string getFrenchText()
	{
		return "Commandes de Clan";
	}
	protected override string getVietNamText()
	{
		return "Clan Command";
	}
	protected override string getDutchText()
	{
		return "Clan Command";
	}
    protected override string getTurkishText()
    {
        return "Klan Paneli";
    }
}
