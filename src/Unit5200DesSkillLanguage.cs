/// <summary>
/// Returns fixed descriptions of a melee damage-return trait across twelve language overrides. Each
/// override is a standalone string literal with no constants read or formatting applied.
/// </summary>
public class Unit5200DesSkillLanguage : BaseLanguageAdapter
{
	protected override string getEnglishText()
	{
		// The 50% value is embedded in every literal rather than formatted in. Changing the
		// reflected amount requires editing each language's string so they stay consistent.
		return "Returns 50% damage to melee attackers";
	}

	protected override string getSpanishText()
	{
		return "Devuelve un 50% de daño a los atacantes cuerpo a cuerpo";
	}

	protected override string getRussianText()
	{
		return "Возвращают 50% от урона, полученного от атаки врукопашную";
	}

	protected override string getItalianText()
	{
		return "Restituisce il 50% di danno agli attaccanti nella mischia";
	}

	protected override string getChineseSimpleText()
	{
		return "对近战攻击者造成50％的伤害";
	}

	protected override string getChineseTradText()
	{
		return "對近戰攻擊者造成50％的傷害";
	}

	protected override string getJapaneseText()
	{
		return "近接攻撃に50％のダメージを与える";
	}

	protected override string getGermanText()
	{
		return "Gibt Nahkampfangreifern 50% Schaden zurück";
	}

	protected override string getFrenchText()
	{
		return "Renvoie 50% de dégâts aux attaquants de mêlée";
	}

	protected override string getVietNamText()
	{
		return "Phản lại 50% sát thương đối với tấn công cận chiến ";
	}

	protected override string getDutchText()
	{
		return "Retourneert 50% schade aan melee aanvallers";
	}

	protected override string getTurkishText()
	{
		return "Yakın saldırganlara verdikleri hasarın %50'sini geri verir";
	}
}
