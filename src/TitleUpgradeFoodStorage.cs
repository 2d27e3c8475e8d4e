/// <summary>
/// Supplies the food storage upgrade title in twelve languages, with each BaseLanguageAdapter
/// override formatting the stored level into its own sentence. The constructor keeps the level in
/// b. The adapter passes the building's current level plus 1, so a level 3 storage yields "Upgrade
/// Food Storage To Level 4" in English. The position of the number differs per language; in Turkish
/// it comes just before ".Seviyeye". Callers read the result through getText.
/// </summary>
public class TitleUpgradeFoodStorage : BaseLanguageAdapter
{
	private int b;

	public TitleUpgradeFoodStorage(int b)
	{
		this.b = b;
	}

	protected override string getSpanishText()
	{
		return string.Format("Mejorar almacén de comida a nivel {0}", b);
	}

	protected override string getRussianText()
	{
		return string.Format("Улучшить Продовольственный склад до Уровня {0}", b);
	}

	protected override string getEnglishText()
	{
		return string.Format("Upgrade Food Storage To Level {0}", b);
	}

	protected override string getItalianText()
	{
		return string.Format("Aggiorna il Magazzino al Livello {0}", b);
	}

	protected override string getChineseSimpleText()
	{
		return string.Format("将食物储存升级至{0}级", b);
	}

	protected override string getChineseTradText()
	{
		return string.Format("將食物儲存升級至{0}級", b);
	}

	protected override string getJapaneseText()
	{
		return string.Format("食料庫をレベル{0}にアップグレードする", b);
	}

	protected override string getGermanText()
	{
		return string.Format("Verbessere Nahrungslager auf Level {0}", b);
	}

	protected override string getFrenchText()
	{
		return string.Format("Améliorer Entrepôt de Nourriture au niveau {0}", b);
	}

	protected override string getVietNamText()
	{
		return string.Format("Nâng cấp kho lương thực lên level {0}", b);
	}

	protected override string getDutchText()
	{
		return string.Format("Upgrade voedselopslag naar niveau {0}", b);
	}

	protected override string getTurkishText()
	{
		return string.Format("Erzak Deposunu {0}.Seviyeye geliştir", b);
	}
}
