/*
 * Supplies the caption for the blue rune's magic shield bonus in twelve languages. Each override
 * of BaseLanguageAdapter returns one constant string, and the caller decides which override runs.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

/// <summary>
/// The class has no fields, so repeated calls return the same literal and need no setup or call
/// order.
/// </summary>
public class BlueProtectShieldLanguage : BaseLanguageAdapter {

	protected override string getEnglishText() {
		return "Blue runes offer Magic Shield Bonus";
	}

	protected override string getSpanishText() {
		return "Las runas azules ofrecen bonificación de escudo mágico";
	}

	protected override string getRussianText() {
		return "Синие руны дают бонус к магическому щиту";
	}

	protected override string getItalianText() {
		return "Le rune Blu danno un Bonus Scudo Magico";
	}

	protected override string getChineseSimpleText() {
		return "蓝色符文提供魔法盾奖金";
	}

	protected override string getChineseTradText() {
		return "藍色符文提供魔法盾獎金";
	}

	protected override string getJapaneseText() {
		return "青のルーンはマジックシールドボーナスをもたらす";
	}

	protected override string getGermanText() {
		return "Blaue Runen geben Magieschild-Bonus";
	}

	protected override string getFrenchText() {
		return "Les runes bleues offrent un bonus de bouclier magique";
	}

	protected override string getVietNamText() {
		return "Rune màu xanh dương cộng thêm giáp phép";
	}

	protected override string getDutchText() {
		return "Blauwe runes bieden een magisch schild bonus";
	}

	protected override string getTurkishText() {
		// Only the Turkish entry ends with a full stop, so any text joined after it comes after
		// the period. Nothing here trims or normalizes the string.
		return "Mavi rünler Büyü Kalkanı Bonusu verir.";
	}

}
