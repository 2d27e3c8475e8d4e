/*
 * Builds unit 3100's skill description: the unit aims at the lowest-HP enemy and deals a
 * multiplied critical hit below an HP threshold, and both numbers come from battle settings. Each
 * getter that shows numbers first calls setData to refresh the two fields. It then passes them to
 * string.Format, with the multiplier as {0} and the threshold as {1}. The fields are state shared
 * between setData and the getters, and they hold 0 until setData has run.
 */
using UnityEngine;

public class Unit3100DesSkillLanguage : BaseLanguageAdapter {

	/// <summary>
	/// HP threshold as a whole percentage, because setData scales the setting by 100: 0.3 becomes
	/// 30 and prints as "30%".
	/// </summary>
	float critTargetRemainHPRateCondition;
	/// <summary>
	/// Total damage multiplier shown after "x". setData adds 1 to the setting, so a setting of 0.5
	/// prints as "x1.5".
	/// </summary>
	float amplifyingOutgoingDamageRate;

	/// <summary>
	/// Called at the start of each numeric getter, so the text reflects the settings at the moment
	/// it is requested. string.Format formats these floats with the current culture, so the decimal
	/// separator follows that culture.
	/// </summary>
	void setData() {
		critTargetRemainHPRateCondition = BattleConstant.getFloat ("Crossbow HP Trigger") * 100;
		amplifyingOutgoingDamageRate = BattleConstant.getFloat ("Crossbow Crit Multi") + 1;
	}

	protected override string getSpanishText() {
		setData ();
		// Arguments are always passed as multiplier, then threshold, and each text refers to them
		// by index.
		return string.Format ("Al tirador le gusta siempre apuntar a los objetivos (HP más débil). Causa daño crítico (Daño x{0}) si el objetivo es inferior al {1}% de hp.", amplifyingOutgoingDamageRate, critTargetRemainHPRateCondition);
	}
	protected override string getRussianText() {
		setData ();
		return string.Format ("Лучникам всегда нравится выбирать своей целью врагов с наименьшим количеством здоровья. Они наносят критический урон (x{0} урона) тем врагам, здоровье которых меньше {1}%.",amplifyingOutgoingDamageRate,critTargetRemainHPRateCondition);
	}
	protected override string getEnglishText() {
		setData ();
		return string.Format ("Markman always loves to aim at targets (Weakest HP). Cause critical damage (x{0} Damage) if target lower than {1}% hp.", amplifyingOutgoingDamageRate, critTargetRemainHPRateCondition);
	}
	protected override string getItalianText() {
		setData ();
		return string.Format ("Al Markmen piace mirare ai bersagli (HP più debole). Causa danni critici (Danno x{0}) se il bersaglio ha l'HP a meno del {1}%.", amplifyingOutgoingDamageRate, critTargetRemainHPRateCondition);
	}
	protected override string getChineseSimpleText() {
		setData ();
		// string.Format matches placeholders by index, not by position, so this text can name {1}
		// before {0}. The embedded \n splits the text over two lines.
		return string.Format ("马克曼总是喜欢瞄准目标（最弱的生命值）。\n如果目标低于{1}％hp，则造成严重伤害（x{0}伤害）。", amplifyingOutgoingDamageRate, critTargetRemainHPRateCondition);
	}
	protected override string getChineseTradText() {
		setData ();
		return string.Format ("馬克曼總是喜歡瞄準準目標（最弱的生命值）。\n如果目標低於{1}％hp，則造成嚴重傷害（x{0}傷害）。", amplifyingOutgoingDamageRate, critTargetRemainHPRateCondition);
	}
	protected override string getJapaneseText() {
		// This version is a fixed sentence without placeholders and does not call setData, so it
		// shows neither the multiplier nor the threshold.
		return "石弓手は、もっとも弱い敵を好んで攻撃し、\n瀕死状態の相手には追加ダメージを与える";
	}
	protected override string getGermanText() {
		setData ();
		return string.Format ("Armbrustschützen lieben es, das schwächste Ziel ins Visier zu nehmen (niedrigsten Lebenspunkte) und kritischen Schaden anzurichten (x{0} Schaden), wenn das Ziel weniger als {1}% Leben hat.", amplifyingOutgoingDamageRate, critTargetRemainHPRateCondition);
	}
	protected override string getFrenchText() {
		setData ();
		return string.Format ("Le tireur aime toujours viser des cibles (le moins de PV). Provoque des dommages critiques (x{0} Dommages) si la cible a moins de {1}% de sa vie.", amplifyingOutgoingDamageRate, critTargetRemainHPRateCondition);
	}
	protected override string getVietNamText() {
		setData ();
		return string.Format ("Markman luôn luôn nhắm mục tiêu (HP yếu). Gây sát thương nghiêm trọng (x {0} Sát thương) nếu mục tiêu thấp hơn {1}% HP.", amplifyingOutgoingDamageRate, critTargetRemainHPRateCondition);
	}
	protected override string getDutchText() {
		setData ();
		return string.Format ("Boogschutter houdt er altijd van om op doelen te richten (laagste leven). Veroorzaak kritische schade (x{0} schade) als het doel lager is dan {1}% leven.", amplifyingOutgoingDamageRate, critTargetRemainHPRateCondition);
	}
	protected override string getTurkishText() {
		setData ();
		// Turkish puts the percent sign before the number, hence "%{1}", and writes the multiplier
		// as "{0}x".
		return string.Format ("Nişancılar her zaman en güçsüz hedefe (en az canı olan) nişan almaya bayılırlar ve hedefin canı %{1}'den düşükse ciddi hasar ({0}x Hasar) verir.", amplifyingOutgoingDamageRate, critTargetRemainHPRateCondition);
	}
}
