/*
 * Formats unit 4100's skill description, which gives the percentage by which ranged damage to the
 * unit is reduced, read from one battle setting. Each getter calls setData and then inserts the
 * value as {0}. Every language, Japanese included, uses this same single argument.
 */
using UnityEngine;

public class Unit4100DesSkillLanguage : BaseLanguageAdapter {

	/// <summary>
	/// Reduction as a whole percentage: a setting of 0.25 is stored as 25 and prints as "25%".
	/// </summary>
	float reducingIncomingDamageRate;

	/// <summary>
	/// Re-reads the setting on every call, so a changed constant appears in the next text
	/// requested. Before the first call, the field is 0.
	/// </summary>
	void setData() {
		reducingIncomingDamageRate = BattleConstant.getFloat ("Knight Ranged Damage Reduce") * 100;
	}

	protected override string getSpanishText() {
		setData ();
		return string.Format ("El caballero obtiene {0}% menos de rango de daño gracias a su fuerte escudo y armadura",reducingIncomingDamageRate);
	}
	protected override string getRussianText() {
		setData ();
		return string.Format ("Благодаря прочным доспехам и щиту, рыцарь получает на {0}% меньше урона", reducingIncomingDamageRate);
	}
	protected override string getEnglishText() {
		setData ();
		return string.Format ("Knights get {0}% less ranged damage thanks to their tough armor and shield", reducingIncomingDamageRate);
	}
	protected override string getItalianText() {
		setData ();
		return string.Format ("Il Cavaliere ha il {0}% in meno di raggio di danno grazie alla sua armatura e al suo scudo spesso", reducingIncomingDamageRate);
	}
	protected override string getChineseSimpleText() {
		setData ();
		return string.Format ("由于他坚韧的盔甲和盾牌，骑士的远程伤害减少了{0}％.", reducingIncomingDamageRate);
	}
	protected override string getChineseTradText() {
		setData ();
		return string.Format ("由於他堅韌的盔甲和盾牌，騎士的遠程傷害減少了{0}％.", reducingIncomingDamageRate);
	}
	protected override string getJapaneseText() {
		setData ();
		// The \n splits the Japanese text into two lines.
		return string.Format ("丈夫なアーマーとシールドの効果で、\n騎士への範囲ダメージは{0}%軽減される", reducingIncomingDamageRate);
	}
	protected override string getGermanText() {
		setData ();
		return string.Format ("Dank seiner dicken Rüstung und seines Schildes bekommt der Ritter {0}% weniger Fernkampfschaden ", reducingIncomingDamageRate);
	}
	protected override string getFrenchText() {
		setData ();
		return string.Format ("Le Chevalier reçoit {0}% de dégats en moins à distance grâce à son blindage et son bouclier résistants.", reducingIncomingDamageRate);
	}
	protected override string getVietNamText() {
		setData ();
		return string.Format ("Knights giảm {0}% sát thương tầm xa nhờ áo giáp và khiên của chúng", reducingIncomingDamageRate);
	}
	protected override string getDutchText() {
		setData ();
		return string.Format ("ridder draagt dik pantser kan {0}% schade door afstandsaanval verminderen.", reducingIncomingDamageRate);
	}
	protected override string getTurkishText() {
		setData ();
		// Turkish puts the percent sign before the number, as "%{0}".
		return string.Format ("Şövalye menzilli saldırılardan gelen hasarı %{0} azaltabilen kalın bir zırh giyer.", reducingIncomingDamageRate);
	}
}
