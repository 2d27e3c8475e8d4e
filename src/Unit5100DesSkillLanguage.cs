/// <summary>
/// Returns fixed descriptions of a physical-damage-reduction trait across twelve language
/// overrides. English is declared first, but declaration order has no effect, because each override
/// is an independent literal with no shared state or formatting.
/// </summary>
public class Unit5100DesSkillLanguage : BaseLanguageAdapter
{
	protected override string getEnglishText()
	{
		// The text states no amount. If a figure is ever added, it has to be written into each of
		// the twelve literals separately.
		return "Strong and reliable, reduces incoming physical attack";
	}

	protected override string getSpanishText()
	{
		return "Fuerte y confiable, reduce los ataques fisicos entrantes";
	}

	protected override string getRussianText()
	{
		return "Крепки и надёжны, уменьшают получаемый физический урон";
	}

	protected override string getItalianText()
	{
		return "Forte e affidabile, riduce l'attacco fisico in arrivo";
	}

	protected override string getChineseSimpleText()
	{
		return "强大可靠，减少物理攻击";
	}

	protected override string getChineseTradText()
	{
		return "強大可靠，減少物理攻擊";
	}

	protected override string getJapaneseText()
	{
		return "強力で信頼性が高く、物理攻撃を軽減する";
	}

	protected override string getGermanText()
	{
		return "Robust und zuverlässig, reduziert eingehende physische Attacken";
	}

	protected override string getFrenchText()
	{
		return "Solide et fiable, réduit les attaques physiques entrantes";
	}

	protected override string getVietNamText()
	{
		return "Mạnh mẽ và chắc chắn, giảm sát thương vật lý ";
	}

	protected override string getDutchText()
	{
		return "Sterk en betrouwbaar, vermindert inkomende fysieke aanval";
	}

	protected override string getTurkishText()
	{
		return "Güçlü ve güvenilir, gelen fiziksel saldırının hasarını azaltır";
	}
}
