/*
 * Returns the reclaim action word for ten languages. The class does not override Vietnamese or
 * Dutch, so calls for those two fall through to the implementations in BaseLanguageAdapter.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class ReclaimLanguage : BaseLanguageAdapter {

	protected override string getEnglishText() {
		return "Reclaim";
	}

	protected override string getSpanishText() {
		return "Reclamar";
	}

	protected override string getRussianText() {
		return "Переделать";
	}

	protected override string getItalianText() {
		return "Rivendica";
	}

	protected override string getChineseSimpleText() {
		return "回收";
	}

	protected override string getChineseTradText() {
		return "回收";
	}

	protected override string getJapaneseText() {
		return "再利用する";
	}

	protected override string getGermanText() {
		return "Wiederverwerten";
	}

	protected override string getFrenchText() {
		return "Récupérer";
	}

	protected override string getTurkishText() {
		// Turkish is the last override in this class, and the class declares no fields or helpers.
		return "Geri al";
	}

}
