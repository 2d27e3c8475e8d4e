/*
 * Gives the word for fire in twelve languages. Each BaseLanguageAdapter override returns a
 * constant literal.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class FireLanguage : BaseLanguageAdapter {

	protected override string getEnglishText() {
		return "Fire";
	}

	protected override string getSpanishText() {
		return "Fuego";
	}

	protected override string getRussianText() {
		return "Огонь";
	}

	protected override string getItalianText() {
		return "Fuoco";
	}

	protected override string getChineseSimpleText() {
		return "火";
	}

	protected override string getChineseTradText() {
		return "火";
	}

	protected override string getJapaneseText() {
		return "炎";
	}

	protected override string getGermanText() {
		// The German literal ends with a trailing space, and so do the Dutch and Turkish ones.
		// Code that measures or compares the returned text sees that extra character.
		return "Feuer "; 
	}

	protected override string getFrenchText() {
		return "Feu";
	}

	protected override string getVietNamText() {
		return "Lửa";
	}

	protected override string getDutchText() {
		return "Vuur ";
	}

	protected override string getTurkishText() {
		return "Ateş ";
	}

}
