/*
 * Produces unit 3200's skill description: the unit aims at the highest-HP enemy and has a chance
 * of a critical multiplier, both taken from battle settings. Numeric getters call setData first,
 * then pass the chance as {0} and the multiplier as {1} to string.Format. This argument order is
 * the reverse of unit 3100's adapter, so copying a format string between the two would swap the
 * numbers.
 */
using UnityEngine;

public class Unit3200DesSkillLanguage : BaseLanguageAdapter {

	/// <summary>
	/// Critical chance as a percentage: a setting of 0.15 becomes 15 and prints as "15%".
	/// </summary>
	float critDamageRate;
	/// <summary>
	/// Displayed total multiplier, which is the setting plus one: a setting of 1 becomes 2 and
	/// prints as "x2".
	/// </summary>
	float amplifyingOutgoingDamageRate;

	/// <summary>
	/// Overwrites both fields from BattleConstant on every call, with no caching. A getter that
	/// skipped this call would print 0 for both values.
	/// </summary>
	void setData() {
		critDamageRate = BattleConstant.getFloat ("Ranger Crit Rate") * 100;
		amplifyingOutgoingDamageRate = BattleConstant.getFloat ("Ranger Crit Multi") + 1;
	}

	protected override string getSpanishText() {
		setData ();
		return string.Format ("El cazador siempre apunta a los objetivos fuertes (HP más alto). {0}% de probabilidad de causar daño crítico (Daño x{1}).", critDamageRate, amplifyingOutgoingDamageRate);
	}
	protected override string getRussianText() {
		setData ();
		return string.Format ("Охотники всегда стреляют во врагов с наибольшим количеством здоровья. Есть вероятность ({0}%) нанесения критического урона (x{1} урона)", critDamageRate, amplifyingOutgoingDamageRate);
	}
	protected override string getEnglishText() {
		setData ();
		return string.Format ("Hunter always aim at the strong targets (Highest HP). {0}% chance to cause critical damage (x{1} Damage)", critDamageRate, amplifyingOutgoingDamageRate);
	}
	protected override string getItalianText() {
		setData ();
		return string.Format ("Il Cacciatore ama puntare a bersagli forti (HP più alto). Ha il {0}% di probabilità di causare un danno critico (Danno x{1})", critDamageRate, amplifyingOutgoingDamageRate);
	}
	protected override string getChineseSimpleText() {
		setData ();
		// The \n breaks the line after the targeting sentence. The full-width percent sign is an
		// ordinary character to string.Format, which treats only braces specially.
		return string.Format ("猎人始终瞄准强力目标（最高HP）。\n{0}％的几率造成严重伤害（x{1}伤害）", critDamageRate, amplifyingOutgoingDamageRate);
	}
	protected override string getChineseTradText() {
		setData ();
		return string.Format ("獵人始終瞄準強力目標（最高HP）\n{0}％的機率造成嚴重傷害（x{1}傷害）", critDamageRate, amplifyingOutgoingDamageRate);
	}
	protected override string getJapaneseText() {
		setData ();
        return "狩人はもっとも強い敵を好んで攻撃し、\n頭部を射抜く一撃を放つ可能性も秘めている";
	}
	protected override string getGermanText() {
		setData ();
		return string.Format ("Der Jäger zielt immer auf die stärkeren Einheiten (höchsten Lebenspunkte) und hat {0}% Chance, kritischen Schaden anzurichten (x{1} Schaden)", critDamageRate, amplifyingOutgoingDamageRate);
	}
	protected override string getFrenchText() {
		setData ();
		return string.Format ("Le chasseur vise toujours les cibles fortes (le plus de PV). {0} % de chances de causer des dommages critiques (x{1} Dommages)", critDamageRate, amplifyingOutgoingDamageRate);
	}
	protected override string getVietNamText() {
		setData ();
		return string.Format ("Hunter luôn nhắm vào mục tiêu mạnh (HP cao nhất). {0}% cơ hội gây sát thương nghiêm trọng (x {1} sát thương)", critDamageRate, amplifyingOutgoingDamageRate);
	}
	protected override string getDutchText() {
		setData ();
		return string.Format ("Jager streeft altijd naar de sterke doelen (Hoogste HP). {0}% kans om kritieke schade aan te richten (x{1} Schade)", critDamageRate, amplifyingOutgoingDamageRate);
	}
	protected override string getTurkishText() {
		setData ();
		// Turkish places the percent sign first, as "%{0}", and writes the multiplier as "{1}x".
		return string.Format ("Avcı her zaman en güçlü hedefe (en yüksek canı olan) nişan alır. %{0} olasılıkla ciddi hasar ({1}x Hasar) verir.", critDamageRate, amplifyingOutgoingDamageRate);
	}
}
