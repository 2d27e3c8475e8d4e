/*
 * Supplies unit 400's skill description, which turns a friendly unit into an elite with bonus
 * health, in each supported language. All overrides return constant strings without placeholders.
 * The bonus and the halving for size-2 units are therefore described only in words and are not
 * read from settings.
 */
using UnityEngine;

public class Unit400DesSkillLanguage : BaseLanguageAdapter {

	protected override string getSpanishText() {
		return "Transforma una unidad amiga en una de élite con bono extra de salud (Nota: Unidades talla 2 obtienen solo 1/2 Tasa de Bono";
	}
	protected override string getRussianText() {
		return "Даёт дополнительное здоровье юниту союзника. (Примечание: большие юниты получат только половину дополнительного здоровья)";
	}
	protected override string getEnglishText() {
		// The "1/2" note is literal text; no rate is computed or looked up.
		return "Transform a friendly unit to an elite with extra health (Note : 2 size Units obtain only 1/2 Bonus Rate)";
	}
	protected override string getItalianText() {
		return "Trasforma una unità amichevole in una con salute extra (Nota: due unità otterrano solo un bonus pari a 1/2)";
	}
	protected override string getChineseSimpleText() {
		return "改变一个友好的部队成为精英额外的健康\n（注意：2个大小的部队只获得1/2奖金率）";
	}
	protected override string getChineseTradText() {
		// The traditional Chinese literal includes quotation marks and a \n line break, and both
		// are part of the returned text.
		return "“改變一個友好的部隊成為精英額外的健康\n（注意：2個大小的部隊只獲得1/2獎金率）“";
	}
	protected override string getJapaneseText() {
		return "仲間の部隊を、ライフボーナスの付加されたエリートに変身させる（2サイズの部隊には1/2のボーナス効果のみが付加）";
	}
	protected override string getGermanText() {
		return "Transformiert eine freundliche Einheit in eine Eliteeinheit mit extra Leben (Hinweis: Einheiten der Größe 2 erhalten nur ½ Bonus) ";
	}
	protected override string getFrenchText() {
		return "Transforme une unité alliée en élite avec plus de santé (Note : Les unités de taille 2 obtiennent seulement 1/2 bonus)";
	}
	protected override string getVietNamText() {
		return "Chuyển đổi từ lính bình thường sang lính ưu tú và tăng thêm HP (Lưu ý : Đối với lính 2 size chỉ tăng 1/2 máu cộng thêm )";
	}
	protected override string getDutchText() {
        return "Transformeer een eigen eenheid naar een Elite eenheid met extra Leven (Opmerking: Dubbel sterke eenheden krijgen maar een halve bonus)";
	}
	protected override string getTurkishText() {
		return "Dost bir birimi fazladan can bonusu olan bir seçkine dönüştür. (Not: 2 kişilik birimler bu bonusun yalnızca yarısını elde eder ) ";
	}
}
