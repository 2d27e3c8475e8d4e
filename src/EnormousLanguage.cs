/*
 * Returns the word for the enormous size in twelve languages. Each override of BaseLanguageAdapter
 * returns a single literal.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class EnormousLanguage : BaseLanguageAdapter {

	protected override string getEnglishText() {
		return "Enormous";
	}

	protected override string getSpanishText() {
		return "Enorme";
	}

	protected override string getRussianText() {
		return "Огромная";
	}

	protected override string getItalianText() {
		return "Enorme";
	}

	protected override string getChineseSimpleText() {
		return "巨大";
	}

	protected override string getChineseTradText() {
		return "巨大";
	}

	protected override string getJapaneseText() {
		return "イノーマス";
	}

	protected override string getGermanText() {
		// German and Dutch both return Gigantisch, and Spanish and Italian both return Enorme.
		// Each override is independent, so editing one does not change its twin.
		return "Gigantisch";
	}

	protected override string getFrenchText() {
		return "Énorme";
	}

	protected override string getVietNamText() {
		return "khổng lồ";
	}

	protected override string getDutchText() {
		return "Gigantisch";
	}

	protected override string getTurkishText() {
		return "Devasa";
	}

}
