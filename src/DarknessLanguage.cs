/*
 * Maps each supported language to its word for darkness through twelve BaseLanguageAdapter
 * overrides. Each override returns one constant.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class DarknessLanguage : BaseLanguageAdapter {

	protected override string getEnglishText() {
		return "Darkness";
	}

	protected override string getSpanishText() {
		return "Oscuridad";
	}

	protected override string getRussianText() {
		return "Сумрак";
	}

	protected override string getItalianText() {
		return "Oscurità";
	}

	protected override string getChineseSimpleText() {
		return "黑暗";
	}

	/// <summary>
	/// Simplified and traditional Chinese return the same characters. The two overrides are
	/// separate, so editing one leaves the other unchanged.
	/// </summary>
	protected override string getChineseTradText() {
		return "黑暗";
	}

	protected override string getJapaneseText() {
		return "闇";
	}

	protected override string getGermanText() {
		return "Dunkelheit";
	}

	protected override string getFrenchText() {
		return "Ténèbres";
	}

	protected override string getVietNamText() {
		return "Bóng đêm";
	}

	protected override string getDutchText() {
		return "Duisternis";
	}


	protected override string getTurkishText() {
		return "Karanlık";
	}
}
