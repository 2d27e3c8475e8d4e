/*
 * Supplies unit 2600's skill description in each supported language by overriding the text getters
 * of BaseLanguageAdapter. Every override returns a fixed literal with no placeholders and reads no
 * battle settings, so the text does not follow any tuning value.
 */
using UnityEngine;

public class Unit2600DesSkillLanguage : BaseLanguageAdapter {

	protected override string getSpanishText() {
		return "Para derrotar al enemigo rápidamente, el genio lanza dos armas hacia ellos. Sin embargo, cuesta una ronda para recargarse.";
	}
	protected override string getRussianText() {
		return "Чтобы одержать быструю победу, джинн мечет во врагов две единицы оружия. Однако на перезарядку этой атаки уходит один раунд.";
	}
	protected override string getEnglishText() {
		// The one-round recharge is fixed wording here, with no link to any configured value, so a
		// change to the recharge has to be copied by hand into every language.
		return "To defeat the enemy quickly, Genie toss two weapons towards them. However, it costs one round to recharge.";
	}
	protected override string getItalianText() {
		return "Per sconfiggere velocemente il nemico, il Genio lancia contro di loro due armi. Tuttavia, necessita di un turno per caricarsi.";
	}
	protected override string getChineseSimpleText() {
		return "为了快速打败敌人，杰尼向他们投掷两把武器。 然而，充电需要花费一轮时间。";
	}
	protected override string getChineseTradText() {
		return "為了快速打敗敵人，傑尼向他們投擲兩把武器。然而，充電需要花費一輪時間。";
	}
	protected override string getGermanText() {
		// This literal ends with a space, which is returned as part of the text.
		return "Um den Feind schnell zu besiegen, werfen Genies zwei Waffen auf sie zu. Das Aufladen kostet jedoch eine Runde. ";
	}
	protected override string getFrenchText() {
		return "Pour vaincre rapidement les ennemis, le génie lance deux armes sur eux. Cependant, il en coûte un tour pour se recharger.";
	}
	protected override string getVietNamText() {
		return "Để đánh bại kẻ thù nhanh chóng, Genie quăng hai vũ khí về phía địch. Tuy nhiên, cần nghỉ một lượt để nạp lại";
	}
	protected override string getDutchText() {
        return "Om de vijand snel te verslaan, gooit Geest twee wapens naar hen toe. Het kost echter één ronde om op te laden.";
	}
	protected override string getTurkishText() {
		return "Düşmanı çabucak yenebilmek için, Cin düşmana doğru iki silah fırlatır. Ama tekrar yüklenmesi bir tur sürer.";
	}
}
