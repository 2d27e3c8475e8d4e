/// <summary>
/// Supplies the forge's build title in twelve languages, one BaseLanguageAdapter override each,
/// read by callers through getText. The texts are fixed and take no level argument.
/// ForgeUpgradeDialogAdapter shows it in place of the upgrade title while the forge's level is 0.
/// </summary>
public class TitleBuildForge : BaseLanguageAdapter
{
	protected override string getSpanishText()
	{
		return "Construir forja de nivel 1";
	}

	protected override string getRussianText()
	{
		return "Построить Кузницу Уровня 1";
	}

	protected override string getEnglishText()
	{
		return "Build Forge Level 1";
	}

	protected override string getItalianText()
	{
		return "Costruisci la Forgia al Livello 1";
	}

	protected override string getChineseSimpleText()
	{
		return "建立到1级";
	}

	protected override string getChineseTradText()
	{
		return "建立到1級";
	}

	protected override string getJapaneseText()
	{
		return "鍛冶場 レベル1を作る";
	}

	protected override string getGermanText()
	{
		return "Baue Schmiede Level 1";
	}

	protected override string getFrenchText()
	{
		return "Construire Forge au niveau 1";
	}

	protected override string getVietNamText()
	{
		return "Xây dựng Forge level 1";
	}

	protected override string getDutchText()
	{
		return "Bouw smederijen naar niveau 1";
	}

	protected override string getTurkishText()
	{
		return "Demirci Ocağını inşa et";
	}
}
