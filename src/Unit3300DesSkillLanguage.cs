/*
 * Formats unit 3300's skill description, covering gate damage, accuracy and blast radius, from
 * three battle settings. setData loads all three fields, and every getter calls it before
 * string.Format. The gate multiplier, accuracy percentage and radius are passed as {0}, {1} and
 * {2}. The fields keep their last loaded values between calls but are reloaded each time.
 */
using UnityEngine;

public class Unit3300DesSkillLanguage : BaseLanguageAdapter {

	/// <summary>
	/// Gate damage multiplier as displayed; setData sets it to the bonus setting plus one.
	/// </summary>
	float rateAttackGate;
	/// <summary>
	/// Blast radius, printed exactly as stored in the setting, with no scaling or unit.
	/// </summary>
	float radius;
	float Rate;

	void setData() {
		radius = BattleConstant.getFloat ("TNT Radius");
		// The setting is the hit fraction (the battle misses 1 minus it), shown times 100 as the
		// accuracy rate. For example, 0.4 is shown as "40%".
		Rate = BattleConstant.getFloat ("TNT Inaccuracy Rate") * 100;
		// Adding one turns the bonus into a total factor, so a bonus of 1 prints as "x2" damage on
		// gates.
		rateAttackGate = BattleConstant.getFloat ("TNT Gate Bonus") + 1;
	}

	protected override string getSpanishText() {
		setData ();
		// Arguments keep the order gate multiplier, rate, radius in every language, so each text
		// places {0}, {1} and {2} wherever its sentence needs them.
		return string.Format ("El TNT de Boombaz es devastador (daños en las puertas x{0}) pero son juguetes son inexactos (tasa de precisión del {1}%, radio {2}). ¡Úselo siempre con cuidado, comandante!", rateAttackGate, Rate,radius);
	}
	protected override string getRussianText() {
		setData ();
		return string.Format ("Подрывники играют с разрушительными (x{0} урона воротам), но опасными игрушками (точность {1}%, радиус {2}). Будьте осторожны!", rateAttackGate, Rate,radius);
	}
	protected override string getEnglishText() {
		setData ();
		return string.Format ("Boombaz' TNT are devasting (x{0} damage on gates ) but inaccurate toys (accuracy rate {1}%, radius {2} ). Always use with cares, commander!", rateAttackGate, Rate,radius);
	}
	protected override string getItalianText() {
		setData ();
		return string.Format ("Le Bombe TNT sono devastanti (Danno x{0} sui portoni) ma inaccurate (tasso di accuratezza del {1}%, raggio {2}). Da usare sempre con cura, comandante!", rateAttackGate, Rate,radius);
	}
	protected override string getChineseSimpleText() {
		setData ();
		// The \n in both Chinese texts starts a new line before the accuracy clause.
		return string.Format ("Boombaz'的TNT是毁灭性的（对门x{0}伤害）\n但玩具不准确（准确率{1}％，半径{2}）。指挥官,小心使用它!", rateAttackGate, Rate,radius);
	}
	protected override string getChineseTradText() {
		setData ();
		return string.Format ("Boombaz'的TNT是毀滅性的（對門x{0}傷害）\n但玩具不准確（準確率{1}％，半徑{2}）。指揮官，小心使用它！", rateAttackGate, Rate,radius);
	}
	protected override string getJapaneseText() {
		setData ();
		return string.Format ("爆弾手の爆弾は強力だが正確性は低く、\n賢く使いこなす腕が試される", rateAttackGate, Rate,radius);
	}
	protected override string getGermanText() {
		setData ();
		return string.Format ("Boombaz' TNT sind verheerende (x{0} Torschaden), aber ungenaue Spielzeuge (Genauigkeit {1}%, Radius {2}). Immer vorsichtig vorgehen, Kommandant!", rateAttackGate, Rate,radius);
	}
	protected override string getFrenchText() {
		setData ();
		return string.Format ("Les TNT'Boombaz'sont dévastateurs (x{0} dégâts sur les portails) mais des jouets imprécis (taux de précision {1}%, rayon {2}) Toujours utiliser avec sollicitude, commandant!", rateAttackGate, Rate,radius);
	}
	protected override string getVietNamText() {
		setData ();
		return string.Format ("Boom TNT gây sát thương mạnh lên cổng (x{0} sát thương) nhưng có {1}% tỷ lệ chính xác , bán kính {2}.Chỉ huy ,hãy cẩn thận khi dùng", rateAttackGate, Rate,radius);
	}
	protected override string getDutchText() {
		setData ();
		return string.Format ("Boombaz 'TNT is vernietigend (x{0} schade aan poorten) maar onnauwkeurig speelgoed (nauwkeurigheid {1}%, straal {2}). Gebruik altijd met zorgen, commandant!", rateAttackGate, Rate,radius);
	}
	protected override string getTurkishText() {
		setData ();
		return string.Format ("Bombabazların dinamitleri yıkıcı (kapılara {0}x hasar) fakat isabetsiz (isabet oranı %{1}, etki alanı {2}) oyuncaklardır. Daima dikkatle kullan, Kumandan!", rateAttackGate, Rate,radius);
	}
}
