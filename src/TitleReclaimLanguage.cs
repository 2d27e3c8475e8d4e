/*
 * Supplies the reclaim-rune title for nine languages. Vietnamese, Dutch and Turkish are not
 * overridden, so calls for those three reach the implementations in BaseLanguageAdapter.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class TitleReclaimLanguage : BaseLanguageAdapter {

	protected override string getEnglishText() {
		return "Reclaim Rune";
	}

	protected override string getSpanishText() {
		return "Reclamar runa";
	}

	protected override string getRussianText() {
		return "Переделать руну";
	}

	protected override string getItalianText() {
		return "Rivendica Rune";
	}

	protected override string getChineseSimpleText() {
		return "回收符文";
	}

	protected override string getChineseTradText() {
		// Simplified and traditional Chinese return identical text, but they remain separate
		// overrides.
		return "回收符文";
	}

	protected override string getJapaneseText() {
		return "ルーンの再利用";
	}

	protected override string getGermanText() {
		return "Rune wiederverwerten";
	}

	protected override string getFrenchText() {
		return "Récupérer Rune";
	}

}
