/*
 * Returns the word for ice in twelve languages. Each BaseLanguageAdapter override returns a
 * constant.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class IceLanguage : BaseLanguageAdapter {

	protected override string getEnglishText() {
		return "Ice";
	}

	protected override string getSpanishText() {
		return "Hielo";
	}

	protected override string getRussianText() {
		return "Лёд";
	}

	protected override string getItalianText() {
		return "Ghiaccio";
	}

	protected override string getChineseSimpleText() {
		return "冰";
	}

	protected override string getChineseTradText() {
		return "冰";
	}

	protected override string getJapaneseText() {
		return "氷";
	}

	protected override string getGermanText() {
		return "Eis"; 
	}

	protected override string getFrenchText() {
		return "Glace";
	}

	protected override string getVietNamText() {
		return "Băng";
	}

	protected override string getDutchText() {
		return "Ijs";
	}

	protected override string getTurkishText() {
		// The Turkish literal ends with a trailing space, so its length is one character more than
		// the word itself.
		return "Buz ";
	}

}
