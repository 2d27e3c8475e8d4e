/*
 * Supplies the you-have prefix in twelve languages. Each BaseLanguageAdapter override returns a
 * constant string.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class YouHaveLanguage : BaseLanguageAdapter {

	protected override string getEnglishText() {
		return "You have";
	}

	protected override string getSpanishText() {
		return "Tienes";
	}

	protected override string getRussianText() {
		return "У вас есть";
	}

	protected override string getItalianText() {
		return "Hai";
	}

	protected override string getChineseSimpleText() {
		return "你有";
	}

	protected override string getChineseTradText() {
		// Both Chinese overrides return the same two characters.
		return "你有";
	}

	protected override string getJapaneseText() {
		return "所有数";
	}

	protected override string getGermanText() {
		return "Du hast";
	}

	protected override string getFrenchText() {
		return "Vous avez";
	}

	protected override string getVietNamText() {
		return "Bạn có";
	}

	protected override string getDutchText() {
		return "Jij hebt";
	}
		

	protected override string getTurkishText() {
		// The Turkish literal ends with a trailing space. Text placed directly after it is
		// therefore separated by that space.
		return "Elinde olan ";
	}
}
