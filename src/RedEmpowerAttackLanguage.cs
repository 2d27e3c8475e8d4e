/*
 * Supplies the caption for the red rune's attack bonus in twelve languages. Each
 * BaseLanguageAdapter override returns one constant sentence.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class RedEmpowerAttackLanguage : BaseLanguageAdapter {

	protected override string getEnglishText() {
		// The English text names fire runes. The Spanish, Russian, Italian, German, French, Dutch
		// and Turkish texts name red runes instead.
		return "Fire Runes boost attack abilities";
	}

	protected override string getSpanishText() {
		return "Las runas rojas ofrecen bonificación de ataque";
	}

	protected override string getRussianText() {
		return "Красные руны дают бонус к атаке";
	}

	protected override string getItalianText() {
		return "Le rune rosse danno un Bonus D'Attacco";
	}

	protected override string getChineseSimpleText() {
		return "授权单位和塔楼的攻击能力";
	}

	protected override string getChineseTradText() {
		return "授權單位和塔樓的攻擊能力";
	}

	protected override string getJapaneseText() {
		return "部隊とタワーの攻撃力が上がる";
	}

	protected override string getGermanText() {
		return "Rote Runen geben einen Angriffsbonus";
	}

	protected override string getFrenchText() {
		return "Les runes rouges offrent un bonus d'attaque";
	}

	protected override string getVietNamText() {
		// The Vietnamese sentence ends with a trailing space, kept as written.
		return "Tăng tấn công cho lính và trụ ";
	}

	protected override string getDutchText() {
		return "Rode runes bieden een aanvals bonus";
	}

	protected override string getTurkishText() {
		// The Turkish sentence ends with a full stop, unlike the other eleven.
		return "Kırmızı rünler Saldırı Bonusu verir.";
	}

}
