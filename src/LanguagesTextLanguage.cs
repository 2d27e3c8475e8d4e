/*
 * Provides the label for the language selector in twelve languages. Each BaseLanguageAdapter
 * override returns a constant literal.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

/// <summary>
/// The class has no state or logic. Adjusting a translation only means editing the literal in the
/// matching override.
/// </summary>
public class LanguagesTextLanguage : BaseLanguageAdapter {

	protected override string getEnglishText() {
		return "Languages";
	}

	protected override string getSpanishText() {
		return "Idiomas";
	}

	protected override string getRussianText() {
		return "Языки";
	}

	protected override string getItalianText() {
		return "Lingua";
	}

	protected override string getChineseSimpleText() {
		return "语言";
	}

	protected override string getChineseTradText() {
		return "語言";
	}

	protected override string getJapaneseText() {
		return "言語";
	}

	protected override string getGermanText() {
		return "Sprachen";
	}

	protected override string getFrenchText() {
		return "Langues";
	}

	protected override string getVietNamText() {
		return "Ngôn Ngữ";
	}
		

	protected override string getDutchText() {
		return "Talen";
	}
		

	protected override string getTurkishText() {
		return "Diller";
	}
}
