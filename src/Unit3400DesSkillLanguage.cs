/*
 * Builds unit 3400's skill description for a poison blast whose accuracy, radius and per-hit
 * damage multiplier come from battle settings. setData fills the three fields, and each getter
 * calls it before string.Format. The arguments are accuracy {0}, radius {1} and multiplier {2}.
 * This order differs from unit 3300's adapter, even though both adapters use the field names
 * radius and Rate.
 */
using UnityEngine;

public class Unit3400DesSkillLanguage : BaseLanguageAdapter {

	/// <summary>
	/// Per-hit multiplier shown after "x". Unlike the multipliers in the other adapters, no 1 is
	/// added, so a setting of 2 prints as "x2".
	/// </summary>
	float posionDamageRate;
	/// <summary>
	/// Radius from the poison radius setting, printed without scaling.
	/// </summary>
	float radius;
	float Rate;

	/// <summary>
	/// Must run before formatting, or the fields still hold 0. The three reads are independent of
	/// each other, so their order does not matter.
	/// </summary>
	void setData() {
		posionDamageRate = BattleConstant.getFloat ("Poison Carnage Multi");
		radius = BattleConstant.getFloat ("Skull Poison Radius");
		// The setting is the hit fraction (the battle misses 1 minus it), shown times 100 as the
		// accuracy rate.
		Rate = BattleConstant.getFloat ("Skull Inaccuracy Rate") * 100;
	}

	protected override string getSpanishText() {
		setData ();
		// The same three arguments are passed in every language, and each text picks them by
		// index. A translation that reorders its clauses therefore needs no change to the argument
		// list.
		return string.Format ("Los grandes lanzadores malos producen grandes explosiones tóxicas malas a los enemigos (tasa de precisión del {0}%, radio {1}). Pila ilimitada y cada golpe extra causa daño x{2}.", Rate, radius,posionDamageRate);
	}
	protected override string getRussianText() {
		setData ();
		return string.Format ("Большие метатели доставляют крупные неприятности врагам - ядовитые взрывы (точность {0}%, радиус {1}). Неограниченный боезапас, каждая единица наносит дополнительно x{2} урона", Rate, radius,posionDamageRate);
	}
	protected override string getEnglishText() {
		setData ();
		return string.Format ("Big bad Hurlers deliver big bad toxic explosion to enemies (accuracy rate {0}%, radius {1} ). Unlimited stack and each hit extra x{2} Damage", Rate, radius,posionDamageRate);
	}
	protected override string getItalianText() {
		setData ();
		return string.Format ("Gli Hurler grossi e cattivi scagliano esplosioni tossiche ai nemici (tasso di accuratezza {0}%, raggio {1}). Carica illimitata e ad ogni colpo hai danno x{2}", Rate, radius,posionDamageRate);
	}
	protected override string getChineseSimpleText() {
		setData ();
		// The \n puts the stacking sentence on its own line.
		return string.Format ("大坏蛋玩家向敌人发放有毒爆炸准确率为{0}％，半径为{1}）。\n 无限堆叠，每个命中造成额外的x{2}伤害", Rate, radius,posionDamageRate);
	}
	protected override string getChineseTradText() {
		setData ();
		return string.Format ("大壞蛋玩家向敵人發放有毒爆炸準確率為{0}％，半徑為{1}）。\n無限堆疊，每個命中造成額外的x{2}傷害", Rate, radius,posionDamageRate);
	}
	protected override string getJapaneseText() {
		setData ();
		return string.Format ("大きな毒の爆発を敵にお見舞いする", Rate, radius,posionDamageRate);
	}
	protected override string getGermanText() {
		setData ();
		return string.Format ("Große böse Werfer lösen große böse Explosionen bei den Feinden aus (Genauigkeit {0}%, Radius {1}). Unbegrenzt und x{2} Schaden bei jedem Treffer ", Rate, radius,posionDamageRate);
	}
	protected override string getFrenchText() {
		setData ();
		return string.Format ("Les gros  méchants hurleurs donnent aux ennemis une explosion toxique grave et dangereuse (taux de précision {0}%, rayon {1}). Empilement illimité et chaque touche supplémentaire x{2} Dommages", Rate, radius,posionDamageRate);
	}
	protected override string getVietNamText() {
		setData ();
		return string.Format ("Hurlers xấu xa mang đến vụ nổ độc hại cho kẻ thù (tỷ lệ chính xác {0}%, bán kính {1} ).Số lần nhiễm độc không giới hạn và mỗi lần tăng thêm x{2} Damage", Rate, radius,posionDamageRate);
	}
	protected override string getDutchText() {
		setData ();
		return string.Format ("Grote boze Werpers leveren een grote, slechte giftige explosie op voor vijanden (nauwkeurigheid {0}%, straal {1}). Onbeperkte hoeveelheid en elke hit extra x {2} Schade", Rate, radius,posionDamageRate);
	}
	protected override string getTurkishText() {
		setData ();
		// Turkish writes the accuracy as "%{0}" and the multiplier as "{2}x".
		return string.Format ("Büyük kötü atıcılar düşmanlarına büyük kötü zehirli patlayıcılar (isabet oranı %{0}, etki alanı {1}) yollarlar. Sınırsız birikir ve her vuruş fazladan {2}x Hasar verir.", Rate, radius,posionDamageRate);
	}
}
