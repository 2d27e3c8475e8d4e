/*
 * Returns unit 300's skill description, which says the food consumed at the start of a battle is
 * lowered, in each language the adapter offers. All overrides return fixed literals with no format
 * placeholders, so the reduction carries no number and needs no settings lookup.
 */
using UnityEngine;

public class Unit300DesSkillLanguage : BaseLanguageAdapter {

	protected override string getSpanishText() {
		return "Reduce la cantidad de alimentos consumida al inicio de una batalla";
	}
	protected override string getRussianText() {
		return "Уменьшает количество потребляемого продовольствия в начале битвы";
	}
	protected override string getEnglishText() {
		return "Reduct the amount of food consumed at the start of a battle";
	}
	protected override string getItalianText() {
		return "Riduce la quantità di cibo consumata all'inizio della battaglia";
	}
	protected override string getChineseSimpleText() {
		return "减少战斗开始时消耗的食物量";
	}
	protected override string getChineseTradText() {
		return "減少戰鬥開始時消耗的食物量";
	}
	protected override string getJapaneseText() {
		return "戦闘開始時に消費される食料の量を減らす";
	}
	protected override string getGermanText() {
		// The German literal ends with a trailing space, which is returned with it.
		return "Reduziert die Menge an Nahrung, die zu Beginn eines Kampfes verzehrt wird. ";
	}
	protected override string getFrenchText() {
		return "Réduit la quantité de nourriture consommée au début d'une bataille";
	}
	protected override string getVietNamText() {
		return "Giảm một lương lương thực khi bắt đầu 1 trận đánh";
	}
	protected override string getDutchText() {
        return "Reduceer de hoeveelheid voedsel die verbruikt wordt aan het begin van een gevecht";
	}
	protected override string getTurkishText() {
		return "Savaşın başında tüketilen erzak miktarını azaltır";
	}
}
