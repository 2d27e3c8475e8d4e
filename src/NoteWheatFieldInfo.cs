/// <summary>
/// Note text for the wheat field info dialog, one fixed string per language in twelve overrides.
/// WheatfieldInfoDialogAdapter.getNote creates an instance and returns its getText. Each string
/// pairs a statement of what the field produces with an upgrade hint, and the text never depends on
/// the building.
/// </summary>
public class NoteWheatFieldInfo : BaseLanguageAdapter
{
	protected override string getSpanishText ()
	{
		return "El Campo de Trigo produce comida. Mejora el Campo de Trigo para aumentar su tasa de producción";
	}
	
	protected override string getRussianText ()
	{
		return "На пшеничном поле выращивают продовольствие. Повышая уровень пшеничного поля, вы сможете увеличить его урожайность";
	}
	
	protected override string getEnglishText ()
	{
		// Unlike the title classes, this text takes no building and no level, so it is identical
		// for every wheat field.
		return "Wheat field produces food. Upgrade the Wheat field to increase its production rate";
	}
	
	protected override string getItalianText ()
	{
		return "Il Campo di Grano produce cibo. Fai aumentare di livello il Campo di Grano per aumentarne il rendimento.";
	}
	
	protected override string getChineseSimpleText ()
	{
		return "麦田生产食物。 升级麦田以提高生产率";
	}
	
	protected override string getChineseTradText ()
	{
		return "麥田生產食物。升級麥田以提高生產率";
	}
	
	protected override string getJapaneseText ()
	{
		return "麦畑かからは食料が生産できます。アップグレードをすると、生産能力が向上します。";
	}
	
	protected override string getGermanText ()
	{
		return "Das Weizenfeld produziert Nahrung. Verbessere das Weizenfeld, um die Produktionsrate zu erhöhen.";
	}
	
	protected override string getFrenchText ()
	{
		return "Le Champs de Blé produit de la nourriture. Améliorez le Champ de Blé pour augmenter son taux de production.";
	}
	
	protected override string getVietNamText ()
	{
		// The Vietnamese string ends with a space, and that space is part of the returned text.
		return "Cánh đồng lúa sản xuất lương thực. Nâng cấp cánh đồng lúa để tăng khả năng sản xuất ";
	}

	protected override string getDutchText ()
	{
		return "Tarweveld produceert voedsel. Upgrade het tarweveld om de productiesnelheid te verhogen";
	}
	protected override string getTurkishText ()
	{
		return "Buğday tarlası Erzak üretir. Üretim miktarını arttırmak için buğday tarlasını geliştir";
	}
}
