/// <summary>
/// Supplies the title for building a food storage at level 1 in twelve languages, one
/// BaseLanguageAdapter override per language. Callers read it with getText. Each text is fixed and
/// takes no level parameter. FoodStorageUpgradeDialogAdapter shows it while the building's level is
/// 0, and shows the upgrade title otherwise.
/// </summary>
public class TitleBuildFoodStorge : BaseLanguageAdapter
{
	protected override string getSpanishText()
	{
		return "Construir almacén de comida de nivel 1";
	}

	protected override string getRussianText()
	{
		return "Построить Продовольственный склад Уровня 1";
	}

	protected override string getEnglishText()
	{
		return "Build Food Storage Level 1";
	}

	protected override string getItalianText()
	{
		return "Costruisci il Magazzino al Livello 1";
	}

	protected override string getChineseSimpleText()
	{
		return "建立食物储存到1级";
	}

	protected override string getChineseTradText()
	{
		return "建立食物儲存到1級";
	}

	protected override string getJapaneseText()
	{
		return "食料庫 レベル1を作る";
	}

	protected override string getGermanText()
	{
		return "Baue Nahrungslager Level 1";
	}

	protected override string getFrenchText()
	{
		return "Construire Entrepôt de Nourriture au niveau 1";
	}

	protected override string getVietNamText()
	{
		return "Xây dựng kho lương thực lên level 1";
	}

	protected override string getDutchText()
	{
		return "Bouw voedselopslag naar niveau 1";
	}

	protected override string getTurkishText()
	{
		return "Erzak Deposunu inşa et";
	}
}
