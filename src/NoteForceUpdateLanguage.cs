/*
 * Gives the force-update notice as one fixed string for each of twelve languages, each returned by
 * its own override of BaseLanguageAdapter. The English and Turkish texts name the game. The other
 * ten say only that a new version of the game is available.
 */
using UnityEngine;
/// <summary>
/// Note force update language.
/// Used to display a language on note force update
/// </summary>
public class NoteForceUpdateLanguage : BaseLanguageAdapter {
	/// <summary>
	/// Each override is a constant. Changing the message means editing all twelve so that the
	/// languages stay consistent.
	/// </summary>
	protected override string getEnglishText() {
		return "New version of Rising Warrior is available!";
	}

	protected override string getSpanishText() {
		return "Una nueva versión del juego está disponible";
	}

	protected override string getRussianText() {
		return "Доступна новая версия игры";
	}

	protected override string getItalianText() {
		return "é disponibile una nuova versione del gioco";
	}

	protected override string getChineseSimpleText() {
		return "新版本的游戏是可用的";
	}

	protected override string getChineseTradText() {
		return "新版本的遊戲是可用的";
	}

	protected override string getJapaneseText() {
		return "最新版が利用可能です";
	}

	protected override string getGermanText() {
		return "Eine neue Version des Spiels ist verfügbar ";
	}

	protected override string getFrenchText() {
		return "Une nouvelle version du jeu est disponible";
	}

	protected override string getVietNamText() {
		return "Phiên bản mới của trò chơi đã cập nhật";
	}

	protected override string getDutchText() {
		return "Nieuwe versie van het spel is beschikbaar";
	}

	/// <summary>
	/// The Turkish text follows the English wording and names the game, unlike most of the others.
	/// </summary>
	protected override string getTurkishText() {
		return "Yükselen Savaşçıların yeni versiyonu mevcut";
	}
}
