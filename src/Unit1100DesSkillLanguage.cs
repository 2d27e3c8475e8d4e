/*
 * Builds a pikemen skill description whose two multipliers come from BattleConstant at the moment
 * the text is read. Every language override calls setData first, so a change to either constant
 * appears the next time getText runs. Each override then formats both rates into its string with
 * string.Format.
 */
using UnityEngine;

public class Unit1100DesSkillLanguage : BaseLanguageAdapter
{
	/// <summary>
	/// Multiplier shown as {0}: the Wall Of Spear Multi constant plus one.
	/// </summary>
	private float rateAttackCavalry;

	/// <summary>
	/// Multiplier shown as {1}: the Pikemen Gate Bonus constant plus one.
	/// </summary>
	private float rateAttackGate;

	/// <summary>
	/// Leaves both rates at 0 until a text method runs setData.
	/// </summary>
	public Unit1100DesSkillLanguage()
	{
	}

	public void setData()
	{
		// One is added to the constant to show a total factor. For example, a constant of 0.5
		// gives rateAttackCavalry 1.5, which the English text shows as x1.5.
		rateAttackCavalry = BattleConstant.getFloat("Wall Of Spear Multi") + 1;

		rateAttackGate = BattleConstant.getFloat("Pikemen Gate Bonus") + 1;
	}

	protected override string getSpanishText()
	{
		setData();

		return string.Format("Los lanceros causan daño adicional a la caballería (Daño x{0}) y las puertas (Daño x{1}) con sus lanzas de largo alcance.", rateAttackCavalry, rateAttackGate);
	}

	protected override string getRussianText()
	{
		setData();

		return string.Format("Своими длинными копьями пикинёры наносят дополнительный урон кавалерии (x{0} урона) и воротам (x{1} урона)", rateAttackCavalry, rateAttackGate);
	}

	protected override string getEnglishText()
	{
		setData();

		return string.Format("Pikemen cause extra damage to cavalry (x{0} Damage) and gate (x{1} Damage) with their long reaching spears", rateAttackCavalry, rateAttackGate);
	}

	protected override string getItalianText()
	{
		setData();

		return string.Format("Il Picchiere causa danno extra al calvario (Danno x{0}) e ai portoni (Danno x{1}) con le loro lance a lungo raggio", rateAttackCavalry, rateAttackGate);
	}

	protected override string getChineseSimpleText()
	{
		setData();

		return string.Format("长枪兵使用他们的长矛对骑兵（X{0}伤害）\n和闸（X{1}伤害）造成额外伤害", rateAttackCavalry, rateAttackGate);
	}

	protected override string getChineseTradText()
	{
		setData();

		return string.Format("長槍兵使用他們的長矛對騎兵（X{0}傷害）\n和閘（X{1}傷害）造成額外傷害", rateAttackCavalry, rateAttackGate);
	}

	protected override string getJapaneseText()
	{
		setData();

		// This string has no {0} or {1}, so string.Format ignores both rates and the Japanese text
		// shows no numbers.
		return string.Format("矛兵はリーチの長い槍を使い、\n奇兵隊や扉に追加ダメージを与える", rateAttackCavalry, rateAttackGate);
	}

	protected override string getGermanText()
	{
		setData();

		// Turkish writes both factors as a number followed by x. German does this only for the
		// gate factor, and the other languages write x before the number.
		return string.Format("Pikeniere verursachen mit ihren weitreichenden Speeren zusätzlichen Kavallerie- (x{0} Schaden) und Torschaden ({1}x Schaden).", rateAttackCavalry, rateAttackGate);
	}

	protected override string getFrenchText()
	{
		setData();

		return string.Format("Les lanciers causent des dégâts supplémentaires à la cavalerie (x{0} Dommages) et aux portes (x{1} Dommages) avec leurs lances à longue portée.", rateAttackCavalry, rateAttackGate);
	}

	protected override string getVietNamText()
	{
		setData();

		return string.Format("Pikemen gây thêm sát thương cho kỵ binh (x {0} Sát thương) và cổng (x {1} Sát thương) bằng những cây giáo dài.", rateAttackCavalry, rateAttackGate);
	}

	protected override string getDutchText()
	{
		setData();

		return string.Format("Piekeniers veroorzaken extra schade aan cavalerie (x{0} Schade) en poorten (x{1} Schade) met hun lange reikende speren", rateAttackCavalry, rateAttackGate);
	}

	protected override string getTurkishText()
	{
		setData();

		return string.Format("Mızraklılar uzun mızraklarıyla süvarilere ({0}x hasar) ve kapılara ({1}x hasar) fazladan hasar verir", rateAttackCavalry, rateAttackGate);
	}
}
