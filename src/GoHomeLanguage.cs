/*
 * Label that RaidButton shows in place of the scout text when the land's name is "Home". Each
 * override returns one language's text through getText.
 */
using UnityEngine;

public class GoHomeLanguage : BaseLanguageAdapter {

	protected override string getEnglishText ()
	{
        return "Go Home";
	}

	protected override string getSpanishText ()
	{
		return "Ir a Inicio";
	}

	protected override string getRussianText ()
	{
		return "Домой";
	}

	protected override string getItalianText ()
	{
		return "Vai a Casa";
	}

	protected override string getChineseSimpleText ()
	{
		return "回首页";
	}

	protected override string getChineseTradText ()
	{
		return "回首頁";
	}

	protected override string getJapaneseText ()
	{
		return "ホームへ";
	}

	protected override string getGermanText ()
	{
		return "Nach Hause";
	}

	protected override string getFrenchText ()
	{
		return "Maison";
	}

	protected override string getVietNamText ()
	{
		return "Về Thành Phố";
	}

	protected override string getDutchText ()
	{
		return "Ga naar huis";
	}

	protected override string getTurkishText ()
	{
		return "Evine git";
	}
}
