/*
 * Supplies the caption for the purple rune's armor bonus in twelve languages. Each
 * BaseLanguageAdapter override returns one fixed sentence.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class PurpleArmorLanguage : BaseLanguageAdapter {

	protected override string getEnglishText() {
		return "Purple runes offer Armor Bonus";
	}

	protected override string getSpanishText() {
		return "Las runas moradas ofrecen bonificación de armadura";
	}

	protected override string getRussianText() {
		return "Пурпурные руны дают бонус к броне";
	}

	protected override string getItalianText() {
		return "Le rune viola danno un Bonus Armatura";
	}

	protected override string getChineseSimpleText() {
		return "紫色符文提供装甲奖金";
	}

	protected override string getChineseTradText() {
		return "紫色符文提供裝甲獎金";
	}

	protected override string getJapaneseText() {
		return "紫のルーンはアーマーボーナスをもたらす";
	}

	protected override string getGermanText() {
		return "Lila Runen geben einen Rüstungsbonus";
	}

	protected override string getFrenchText() {
		return "Les runes violettes offrent un bonus d'armure";
	}

	protected override string getVietNamText() {
		// The Vietnamese sentence ends with a trailing space, and nothing here trims it.
		return "Rune màu tím cộng giáp ";
	}

	protected override string getDutchText() {
		return "Paarse runes bieden een pantser bonus";
	}

	protected override string getTurkishText() {
		// The Turkish entry is the only one ending with a full stop, so appended text follows the
		// period.
		return "Mor rünler Zırh Bonusu verir.";
	}

}
