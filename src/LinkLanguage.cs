/*
 * Returns the short link action word in twelve languages. Each BaseLanguageAdapter override
 * returns a single literal.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class LinkLanguage : BaseLanguageAdapter {

	protected override string getEnglishText() {
		return "Link";
	}

	protected override string getSpanishText() {
		return "Enlace";
	}

	protected override string getRussianText() {
		return "Ссылка";
	}

	protected override string getItalianText() {
		// The Italian, German and Vietnamese overrides all return the English word Link unchanged.
		return "Link";
	}

	protected override string getChineseSimpleText() {
		return "链接";
	}

	protected override string getChineseTradText() {
		return "鏈接";
	}

	protected override string getJapaneseText() {
		return "リンク";
	}

	protected override string getGermanText() {
		return "Link";
	}

	protected override string getFrenchText() {
		// The French literal ends with a trailing space that is part of the returned value.
		return "Lien ";
	}

	protected override string getVietNamText() {
		return "Link";
	}

	protected override string getDutchText() {
		return "Koppel";
	}

	protected override string getTurkishText() {
		return "Bağla";
	}
}
