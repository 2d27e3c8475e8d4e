/*
 * Supplies the caption for the green rune's health bonus in twelve languages. Each override of
 * BaseLanguageAdapter returns one fixed sentence.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class GreenHealthLanguage : BaseLanguageAdapter {


	protected override string getEnglishText() {
		// The English text ends with a trailing space, as does the Vietnamese one. Nothing in this
		// class trims them, so callers receive the strings exactly as written.
		return "Green runes offer Health Bonus ";
	}

	protected override string getSpanishText() {
		return "Las runas verdes ofrecen bonificación de salud";
	}

	protected override string getRussianText() {
		return "Зелёные руны дают дополнительное здоровье";
	}

	protected override string getItalianText() {
		return "Le rune verdi danno un Bonus di Salute";
	}

	protected override string getChineseSimpleText() {
		return "绿色符文提供生命奖金";
	}

	protected override string getChineseTradText() {
		return "綠色符文提供生命獎金";
	}

	protected override string getJapaneseText() {
		return "ライフボーナス効果が手に入る";
	}

	protected override string getGermanText() {
		return "Grüne Runen verleihen Bonusleben";
	}

	protected override string getFrenchText() {
		return "Les runes vertes offrent un bonus de santé";
	}

	protected override string getVietNamText() {
		return "Rune xanh lá cây cộng thêm máu ";
	}

	protected override string getDutchText() {
		return "Groene runes bieden een levens bonus";
	}

	protected override string getTurkishText() {
		// The Turkish sentence is the only one here that ends with a full stop.
		return "Yeşil rünler Can Bonusu verir.";
	}
}
