/*
 * Gives the word for nature in twelve languages. Each BaseLanguageAdapter override returns a
 * constant.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class NatureLanguage : BaseLanguageAdapter {

	protected override string getEnglishText() {
		return "Nature";
	}

	protected override string getSpanishText() {
		return "Naturaleza";
	}

	protected override string getRussianText() {
		return "Природа";
	}

	protected override string getItalianText() {
		return "Natura";
	}

	protected override string getChineseSimpleText() {
		return "自然";
	}

	protected override string getChineseTradText() {
		return "自然";
	}

	protected override string getJapaneseText() {
		return "緑";
	}

	protected override string getGermanText() {
		return "Natur";
	}

	protected override string getFrenchText() {
		// The French override returns the same text as the English one.
		return "Nature";
	}

	protected override string getVietNamText() {
		return "Thiên nhiên";
	}

	protected override string getDutchText() {
		return "Natuur";
	}

	protected override string getTurkishText() {
		// The Turkish literal ends with a trailing space, which any comparison or length check
		// will include.
		return "Doğa ";
	}
}
