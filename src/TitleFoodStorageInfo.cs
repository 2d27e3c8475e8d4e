/// <summary>
/// Builds the food storage's dialog title. Every override formats b.level into its phrase at call
/// time, so the same instance reflects a later upgrade.
/// </summary>
public class TitleFoodStorageInfo : BaseLanguageAdapter
{
	private BuildingV2 b;

	/// <summary>
	/// b must be non-null, because each override dereferences it.
	/// </summary>
	public TitleFoodStorageInfo (BuildingV2 b)
	{
		this.b = b;
	}

	override protected string getSpanishText()
	{
		return string.Format ("Almacén de alimentos nivel {0}", b.level);
	}

	override protected string getRussianText()
	{
		return string.Format ("Продовольственный склад Уровень {0}", b.level);
	}

	override protected string getEnglishText()
	{
		// For example, level 6 gives "Food Storage Level 6".
		return string.Format ("Food Storage Level {0}", b.level);
	}

	override protected string getItalianText()
	{
		return string.Format ("Magazzino Livello {0}", b.level);
	}

	override protected string getChineseSimpleText()
	{
		// The level comes first here: level 6 gives "6级食物储存".
		return string.Format ("{0}级食物储存", b.level);
	}

	override protected string getChineseTradText()
	{
		return string.Format ("{0}級食物儲存", b.level);
	}

	override protected string getJapaneseText()
	{
		return string.Format ("食料庫 レベル{0}", b.level);
	}

	override protected string getGermanText()
	{
		return string.Format ("Nahrungslager Level {0}", b.level);
	}

	override protected string getFrenchText()
	{
		return string.Format ("Entrepôt de Nourriture Niveau {0}", b.level);
	}

	override protected string getVietNamText()
	{
		return string.Format ("Kho Lương thực Level {0}", b.level);
	}

	override protected string getDutchText()
	{
		return string.Format ("Voedsel opslag Niveau {0}", b.level);
	}

	override protected string getTurkishText()
	{
		// Turkish also leads with the level: "Seviye 6 Erzak Deposu".
		return string.Format ("Seviye {0} Erzak Deposu", b.level);
	}
}
