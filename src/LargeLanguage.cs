/*
 * Returns the word for the large size in twelve languages. Each BaseLanguageAdapter override
 * returns one literal.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class LargeLanguage : BaseLanguageAdapter {

	protected override string getEnglishText() {
		return "Large";
	}

	protected override string getSpanishText() {
		return "Grande";
	}

	protected override string getRussianText() {
		return "Большая";
	}

	protected override string getItalianText() {
		return "Grande";
	}

	protected override string getChineseSimpleText() {
		// Both Chinese overrides return the same single character. Spanish, Italian and French
		// also share the word Grande.
		return "大";
	}

	protected override string getChineseTradText() {
		return "大";
	}

	protected override string getJapaneseText() {
		return "ラージ";
	}

	protected override string getGermanText() {
		return "Groß";
	}

	protected override string getFrenchText() {
		return "Grande";
	}

	protected override string getVietNamText() {
		return "Lớn";
	}

	protected override string getDutchText() {
		return "Groot";
	}

	protected override string getTurkishText() {
		return "Büyük";
	}
}
