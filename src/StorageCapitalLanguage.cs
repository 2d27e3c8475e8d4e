/*
 * Gives the "storage capital" label for twelve languages, each a fixed string ending in a colon
 * with no trailing space.
 */
using UnityEngine;

public class StorageCapitalLanguage : BaseLanguageAdapter
{
	protected override string getEnglishText ()
	{
		return "Storage Capital:";
	}

	protected override string getRussianText ()
	{
		return "Всего в столице:";
	}

	protected override string getSpanishText ()
	{
		return "Capital de almacén:";
	}

	protected override string getItalianText ()
	{
		return "Disponibilità nella Capitale:";
	}

	/// <summary>
	/// Simplified Chinese, Traditional Chinese and Japanese end with a full-width colon, and the
	/// other languages use an ASCII colon.
	/// </summary>
	protected override string getChineseSimpleText ()
	{
		return "存储资本：";
	}

	protected override string getChineseTradText ()
	{
		return "存儲資本：";
	}

	protected override string getJapaneseText ()
	{
		return "最大貯蔵量：";
	}

	protected override string getGermanText ()
	{
		return "Hauptstadt-Lager:";
	}

	protected override string getFrenchText ()
	{
		return "Capital de Stockage:";
	}

	protected override string getVietNamText ()
	{
		return "Khả năng lưu trữ:";
	}

	protected override string getDutchText ()
	{
		return "Opslagkapitaal:";
	}

	protected override string getTurkishText ()
	{
		return "Başkentin Deposu:";
	}
}
