/*
 * Supplies the "Top Players" heading for each supported language. Unlike the tips, every override
 * returns one fixed literal, so repeated calls always give the same text. Which override runs is
 * left to BaseLanguageAdapter.
 */
using UnityEngine;

public class TitleTopPlayersLanguage : BaseLanguageAdapter
{
	protected override string getEnglishText()
	{
		return "Top Players";
	}

	protected override string getSpanishText()
	{
		return "Mejores jugadores";
	}

	protected override string getRussianText()
	{
		return "Лучшие игроки";
	}

	protected override string getItalianText()
	{
		return "Giocatori Migliori";
	}

	protected override string getChineseSimpleText()
	{
		return "顶级玩家";
	}

	protected override string getChineseTradText()
	{
		return "頂級玩家";
	}

	protected override string getJapaneseText()
	{
		return "上位プレイヤー";
	}

	protected override string getGermanText()
	{
		return "Top-Spieler";
	}

	/// <summary>
	/// The French override returns its own literal.
	/// </summary>
	protected override string getFrenchText()
	{
		return "Meilleurs Joueurs";
	}
	/// <summary>
	/// The Vietnamese override returns the English wording unchanged.
	/// </summary>
	protected override string getVietNamText()
	{
		return "Top Players";
	}
	protected override string getDutchText()
	{
		return "Topspelers";
	}
	protected override string getTurkishText()
	{
		return "En İyi Oyuncular";
	}
}
