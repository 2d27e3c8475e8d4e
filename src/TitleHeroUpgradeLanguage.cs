/// <summary>
/// Supplies the title for the equipment upgrade screen, one constant string per language.
/// </summary>
public class TitleHeroUpgradeLanguage : BaseLanguageAdapter
{
	protected override string getEnglishText()
	{
		return "Equipment Upgrade";
	}

	protected override string getSpanishText()
	{
		return "Mejora de equipos";
	}

	protected override string getRussianText()
	{
		// Russian uses an imperative verb where English uses a noun phrase.
		return "Улучшить экипировку";
	}

	protected override string getItalianText()
	{
		return "Aggiorna Attrezzatura";
	}

	protected override string getChineseSimpleText()
	{
		return "设备升级";
	}
		
	protected override string getChineseTradText()
	{
		return "設備升級";
	}

	protected override string getJapaneseText()
	{
		return "装備品のアップグレード";
	}

	/// <summary>
	/// The German string keeps a trailing space inside the literal, so it is returned with that
	/// space.
	/// </summary>
	protected override string getGermanText()
	{
		return "Ausrüstung Verbessern ";
	}

	protected override string getFrenchText()
	{
		return "Amélioration d'Équipement";
	}

	protected override string getVietNamText()
	{
		return "Nâng cấp trang bị";
	}

	protected override string getDutchText()
	{
		return "Uitrusting upgrade";
	}

	protected override string getTurkishText()
	{
		return "Ekipman Geliştirmesi";
	}
}
