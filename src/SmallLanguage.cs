/*
 * Returns the word for the small size in twelve languages. Each BaseLanguageAdapter override
 * returns a literal.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class SmallLanguage : BaseLanguageAdapter {

	protected override string getEnglishText() {
		return "Small";
	}

	protected override string getSpanishText() {
		return "Pequeño";
	}

	protected override string getRussianText() {
		return "Малая";
	}

	protected override string getItalianText() {
		return "Piccolo";
	}

	protected override string getChineseSimpleText() {
		return "小";
	}

	protected override string getChineseTradText() {
		return "小";
	}

	protected override string getJapaneseText() {
		return "スモール";
	}

	protected override string getGermanText() {
		return "Klein"; 
	}

	protected override string getFrenchText() {
		return "Petite";
	}

	protected override string getVietNamText() {
		return "Nhỏ";
	}

	protected override string getDutchText() {
		// German and Dutch both return Klein, and both Chinese overrides return the same
		// character.
		return "Klein";
	}

	protected override string getTurkishText() {
		// The Turkish literal ends with a trailing space, so the string is one character longer
		// than the word.
		return "Küçük ";
	}

}
