/*
 * Provides the runes-placed label in twelve languages. Each BaseLanguageAdapter override returns
 * one constant string.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class RunesPlacedLanguage : BaseLanguageAdapter {

	protected override string getEnglishText() {
		return "Runes placed";
	}

	protected override string getSpanishText() {
		return "Runas colocadas";
	}

	protected override string getRussianText() {
		// The Russian literal is a single word, while most of the other languages use two words.
		return "Задействованные";
	}

	protected override string getItalianText() {
		return "Rune evocate";
	}

	protected override string getChineseSimpleText() {
		return "放置符文";
	}

	protected override string getChineseTradText() {
		return "放置符文";
	}

	protected override string getJapaneseText() {
		return "使用ルーン";
	}

	protected override string getGermanText() {
		return "Runen platziert";
	}

	protected override string getFrenchText() {
		return "Runes placées";
	}

	protected override string getVietNamText() {
		// The Vietnamese literal ends with a trailing space, which is part of the returned value.
		return "Rune được đặt ";
	}

	protected override string getDutchText() {
		return "Runes geplaatst";
	}

	protected override string getTurkishText() {
		return "Yerleştirilen rünler";
	}

}
